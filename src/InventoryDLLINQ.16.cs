using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixAccount.Classes.Company;
using MelvinixAccount.Classes.TaxTypes;
using EldaRia;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Discontinuing also clears WebActive, which takes the item out of the expired set that
        /// GetCodeMaintItems selects.
        /// </summary>
        public static void UpdateItemDiscontinued(String ItemCode)
        {
            Inventory UpdateInventory =
                new Inventory();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                UpdateInventory =
                    db.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();

                UpdateInventory.Discontinued = true;
                UpdateInventory.WebActive = false;
                UpdateInventory.LastActionDate = System.DateTime.Now;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Reprices wholesale from the item's stored LastReceivedCost, keeping the markup implied
        /// by OrigCost against the current wholesale price. Nothing is saved when the current
        /// wholesale price is zero or less.
        /// </summary>
        public static void UpdateItemWholesalePrice(String ItemCode, Double OrigCost)
        {
            Inventory UpdateInventory =
                new Inventory();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                UpdateInventory =
                    db.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();

                Double OrigPrice = (Double)UpdateInventory.WholesalePrice;
                Double LastReceivedCost = (Double)UpdateInventory.LastReceivedCost;

                //1. compute original mark up
                if(OrigPrice > 0)
                {
                    // The markup is a margin on price, not on cost. Price 100 and cost 80 give 20.
                    // The new price is LastReceivedCost * 1.20, so 90 gives 108, which RoundSell
                    // turns into 109.
                    Double OrigMarkup = Math.Round((((OrigPrice - OrigCost) / OrigPrice) * 100), 2);

                    //2. use original mark up % to recompute price
                    Double NewPrice = 0;
                    // OrigCost is used only to derive the markup. The base for the new price is
                    // the cost already stored on the item, so OrigCost and LastReceivedCost may
                    // differ.
                    NewPrice = (Double)LastReceivedCost * ((OrigMarkup / 100) + 1);
                    NewPrice = InventoryDLLINQ.RoundSell(NewPrice);

                    // The rounded price is stored as a whole number. Under 10 the Convert.ToInt32
                    // step uses banker's rounding and drops RoundSell's half-units, so 3.5 is
                    // stored as 4 and 2.5 as 2.
                    UpdateInventory.WholesalePrice = Convert.ToInt32(NewPrice);
                    UpdateInventory.LastActionDate = System.DateTime.Now;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Rounds a selling price to a shop price point. At 10 or below it goes to the nearest
        /// 0.50, with a remainder of exactly 0.25 rounding up. Above 10 it goes to the nearest ten,
        /// minus one. Examples: 3.30 gives 3.50, 3.20 gives 3.00, 47 gives 49.
        /// </summary>
        public static Double RoundSell(Double price)
        {
            Decimal FormatPrice = (Decimal)price;

            Decimal BasRnd = new Decimal(.5);
            Double Value = 0;

            // A price of exactly 10 takes the half-unit branch and stays 10, so there is a jump
            // between 10 and the 19 that 14.99 becomes.
            if (price <= 10)
            {
                // The work is done in Decimal so the 0.5 remainder is exact. Double remainders
                // could put values like 2.75 on the wrong side of the 0.25 split.
                Value = Convert.ToDouble(((FormatPrice) - (FormatPrice % BasRnd)) + (FormatPrice % BasRnd < (BasRnd / 2) ? 0 : BasRnd));
            }
            else
            {
                // Math.Round uses banker's rounding here, so a tens digit ending in .5 goes to the
                // even ten. 45 gives 4.5, which rounds to 4 and returns 39, while 55 returns 59.
                // The result is always a whole number ending in 9 and is never below 9.
                Value = (Math.Round(price / 10) * 10) - 1;
            }

            return Value;
        }

        /// <summary>
        /// Only Discontinued is reset here. WebActive stays false from the discontinue step, so the
        /// item returns to the active maintenance list.
        /// </summary>
        public static void UpdateItemDiscontinuedFalse(String ItemCode)
        {
            Inventory UpdateInventory =
                new Inventory();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                UpdateInventory =
                    db.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();

                UpdateInventory.Discontinued = false;
                UpdateInventory.LastActionDate = System.DateTime.Now;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// The Expired flag is stored in WebActive, and the item is always left not discontinued.
        /// GetCodeMaintItems reads WebActive == true as the expired state.
        /// </summary>
        public static void UpdateItemExpired(String ItemCode, Boolean Expired)
        {
            Inventory UpdateInventory =
                new Inventory();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                UpdateInventory =
                    db.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();

                UpdateInventory.Discontinued = false;
                UpdateInventory.WebActive= Expired;
                UpdateInventory.LastActionDate = System.DateTime.Now;
                db.SubmitChanges();
            }
        }
        //------------------------------------------------------------------------------------
        //generic dropdowns
        //------------------------------------------------------------------------------------
        public static List<GTBList> GetGroupListAll()
        {
            List<GTBList> list = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Distinct is applied before ordering so a code entered twice for the same type
                // appears once. Inactive codes are left out.
                list = db.Codes.Where(T => T.CodeType == "InventoryGroup" && T.Active == true)
                               .Select(T => new GTBList
                               {
                                Groups = T.Code1
                               }).Distinct()
                               .OrderBy(x => x.Groups)
                               .ToList();
            }

            return list;
        }

        public static List<GTBList> GetTypeList()
        {
            List<GTBList> list = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                list = db.Codes.Where(T => T.CodeType == "InventoryType" && T.Active == true)
                               .Select(T => new GTBList
                               {
                                   Types = T.Code1
                               }).Distinct()
                               .OrderBy(x => x.Types)
                               .ToList();
            }

            return list;
        }

        public static List<GTBList> GetBrandList()
        {
            List<GTBList> list = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                list = db.Codes.Where(T => T.CodeType == "InventoryCategory" && T.Active == true)
                               .Select(T => new GTBList
                               {
                                   Brands = T.Code1
                               }).Distinct()
                               .OrderBy(x => x.Brands)
                               .ToList();
            }

            return list;
        }

        public static List<GTBList> GetCalibreList()
        {
            List<GTBList> list = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Calibres are kept in the Codes table under the InventoryGroupAlt2 code type.
                list = db.Codes.Where(T => T.CodeType == "InventoryGroupAlt2" && T.Active == true)
                               .Select(T => new GTBList
                               {
                                   Calibre = T.Code1
                               }).Distinct()
                               .OrderBy(x => x.Calibre)
                               .ToList();
            }

            return list;
        }

        public static List<GroupList> GetGroupsByBrand(String Brand)
        {
            List<GroupList> list = new List<GroupList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Groups that are null, empty or "n" are left out, so these values never appear as
                // a group for a brand.
                list = db.Inventories
                    .Where(T => T.InventoryGroup != null && T.InventoryGroup != "" 
                             && T.InventoryGroup != "n" && T.InventoryCategory == Brand)
                    .Select(T => new GroupList
                    {
                        InventoryGroup = T.InventoryGroup
                    })
                    .Distinct()
                    .ToList();
            }

            // The sort runs in memory with SortGroupList after the database results are read.
            list.Sort(new SortGroupList());

            return list;
        }

        public static List<CodeTypeList> GetCodeTypes()
        {
            List<CodeTypeList> list = new List<CodeTypeList>();
            List<String> CodeList = new List<string>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Every distinct CodeType in Codes is listed, active or not, in the order the
                // database returns them.
                CodeList = db.Codes.Select(x => x.CodeType).Distinct().ToList();
                foreach (var item in CodeList)
                {
                    CodeTypeList itemValue = new CodeTypeList();
                    itemValue.CodeType = item;
                    list.Add(itemValue);
                }
            }
            return list;
        }

        /// <summary>
        /// The counts use exact, case-sensitive equality with no Active or Discontinued filter, so
        /// discontinued items are counted too.
        /// </summary>
        public static int GetItemCountOfInventoryGroup(String codename)
        {
            int itemcount = 0;

            List<Inventory> list = new List<Inventory>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                list = db.Inventories.Where(T => T.InventoryGroup == codename).ToList();
                itemcount = list.Count;
            }
            return itemcount;
        }
        public static int GetItemCountOfInventoryType(String codename)
        {
            int itemcount = 0;

            List<Inventory> list = new List<Inventory>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                list = db.Inventories.Where(T => T.InventoryType == codename).ToList();
                itemcount = list.Count;
            }
            return itemcount;
        }
        public static int GetItemCountOfInventoryBrand(String codename)
        {
            int itemcount = 0;

            List<Inventory> list = new List<Inventory>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                list = db.Inventories.Where(T => T.InventoryCategory == codename).ToList();
                itemcount = list.Count;
            }
            return itemcount;
        }
        public static List<ItemCountList> GetItemsByInventoryType(String InventoryType)
        {
            List<ItemCountList> list = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return list =
                db.Inventories.Where(T => T.InventoryType == InventoryType).
                               Select(T => new ItemCountList
                               {
                                   InventoryType = T.InventoryType,
                                   ItemCode = T.PartNumber
                               }).ToList();
            }
        }
        public static List<ItemCountList> GetItemsByInventoryGroup(String InventoryGroup)
        {
            List<ItemCountList> list = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // In the ItemCountList results the InventoryType field carries the group. It
                // carries the brand in GetItemsByInventoryCategory.
                return list =
                db.Inventories.Where(T => T.InventoryGroup == InventoryGroup).
                               Select(T => new ItemCountList
                               {
                                   InventoryType = T.InventoryGroup,
                                   ItemCode = T.PartNumber
                               }).ToList();
            }
        }
        public static List<ItemCountList> GetItemsByInventoryCategory(String InventoryBrand)
        {
            List<ItemCountList> list = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return list =
                db.Inventories.Where(T => T.InventoryCategory == InventoryBrand).
                               Select(T => new ItemCountList
                               {
                                   InventoryType = T.InventoryCategory,
                                   ItemCode = T.PartNumber
                               }).ToList();
            }
        }
        /// <summary>
        /// The stock-adjust reports filter on the Discontinued flag and sort by item code. Type
        /// always holds the inventory type, even in the group and brand reports.
        /// </summary>
        public static List<rptStockAdjust> GetStockAdjListInvType(String InvType, Boolean Discontinued)
        {
            List<rptStockAdjust> list = new List<rptStockAdjust>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return list =
                db.Inventories.Where(T => T.InventoryType == InvType && T.Discontinued == Discontinued).
                               Select(T => new rptStockAdjust
                               {
                                   Barcode = T.Barcode,
                                   ConsQty = T.ConsOHQty,
                                   Desc = T.Description,
                                   ItemCode = T.PartNumber,
                                   Price = (Double)T.UnitPrice,
                                   Qty = (Double)T.OnHandQty,
                                   Type = T.InventoryType,
                                   Cost = (Double)T.LastReceivedCost
                               }).OrderBy(x => x.ItemCode).ToList();
            }
        }
        public static List<rptStockAdjust> GetStockAdjListInvGroup(String InvGroup, Boolean Discontinued)
        {
            List<rptStockAdjust> list = new List<rptStockAdjust>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return list =
                db.Inventories.Where(T => T.InventoryGroup == InvGroup && T.Discontinued == Discontinued).
                               Select(T => new rptStockAdjust
                               {
                                   Barcode = T.Barcode,
                                   ConsQty = T.ConsOHQty,
                                   Desc = T.Description,
                                   ItemCode = T.PartNumber,
                                   Price = (Double)T.UnitPrice,
                                   Qty = (Double)T.OnHandQty,
                                   Type = T.InventoryType,
                                   Cost = (Double)T.LastReceivedCost
                               }).OrderBy(x => x.ItemCode).ToList();
            }
        }
        public static List<rptStockAdjust> GetStockAdjListInvBrand(String InvBrand, Boolean Discontinued)
        {
            List<rptStockAdjust> list = new List<rptStockAdjust>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return list =
                db.Inventories.Where(T => T.InventoryCategory == InvBrand && T.Discontinued == Discontinued).
                               Select(T => new rptStockAdjust
                               {
                                   Barcode = T.Barcode,
                                   ConsQty = T.ConsOHQty,
                                   Desc = T.Description,
                                   ItemCode = T.PartNumber,
                                   Price = (Double)T.UnitPrice,
                                   Qty = (Double)T.OnHandQty,
                                   Type = T.InventoryType,
                                   Cost = (Double)T.LastReceivedCost
                               }).OrderBy(x => x.ItemCode).ToList();
            }
        }

        /// <summary>
        /// Lists items for the code maintenance screen. An Expired value of true selects WebActive
        /// items whatever their Discontinued flag. Otherwise the Discontinued flag chooses between
        /// discontinued and active items, both with WebActive false.
        /// </summary>
        public static List<InvCodeMaintList> GetCodeMaintItems(String ByFilter, String FilterValue, Boolean Discontinued, Boolean ShowPricing, Boolean Expired)
        {
            List<TaxType> MyTaxTypes = new List<TaxType>();
            MyTaxTypes = melvinix.PubClass.MyTaxTypes;

            List<InvCodeMaintList> list = new List<InvCodeMaintList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var predicate = PredicateBuilder.True<Inventory>();

                // Any ByFilter value other than the three column names adds no column filter, so
                // every item matching the status flags is returned.
                if (ByFilter == "InventoryGroup")
                {
                    // Both sides are upper-cased so the filter matches regardless of case in the
                    // stored codes.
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

                if (Expired)
                {
                    predicate = predicate.And(I => I.WebActive == true);
                }

                if (Discontinued && !Expired)
                {
                    predicate = predicate.And(I => I.Discontinued == true && I.WebActive == false);
                }

                if (!Discontinued && !Expired)
                {
                    predicate = predicate.And(I => I.Discontinued == false && I.WebActive == false);
                }

                list =
                db.Inventories.Where(predicate).
                               Select(T => new InvCodeMaintList
                               {
                                   ItemCode = T.PartNumber,
                                   Barcode = T.Barcode,
                                   Description = T.Description,
                                   InventoryGroup = T.InventoryGroup,
                                   InventoryType = T.InventoryType,
                                   InventoryCategory = T.InventoryCategory,
                                   OnHandQty = (Double)T.OnHandQty,
                                   ConsOnHandQty = (Double)T.ConsOHQty,
                                   SDCost = (Double)T.LastReceivedCost,
                                   UnitPrice = (Double)T.UnitPrice,
                                   TotalOH = (Double)T.OnHandQty * (Double)T.StandardCost,
                                   TotalCons = (Double)T.ConsOHQty * (Double)T.StandardCost,
                                   Units = (Double)T.Units == 0 ? 1 : (Double)T.Units,
                                   UnitCost = (Double)T.LastReceivedCost / ((Double)T.Units == 0 ? 1 : (Double)T.Units),
                                   CurrentMarkUp = 0,
                                   SuggestedRetail = (Double)T.UnitPrice,
                                   Calibre = T.InventoryGroupAlt2 == null ? "" : T.InventoryGroupAlt2,
                                   LSDate = T.LastSellingDate == null ? System.DateTime.Now : (DateTime)T.LastSellingDate,
                                   MasterAction = T.MasterAction
                               }).OrderBy(x => x.ItemCode).ToList();

                // Markup is worked out per item after the query, because the tax rate comes from
                // GetItemTAXPercentage and not from the database.
                if (ShowPricing == true)
                {
                    foreach (InvCodeMaintList item in list)
                    {
                        Double TaxPercent = (Double)GetItemTAXPercentage(item.ItemCode, MyTaxTypes);

                        // A taxed UnitPrice includes tax, so the tax is removed before the markup
                        // on cost is taken. At 15% tax, a price of 115 and a cost of 80 give 100
                        // and 25%.
                        if (TaxPercent > 0)
                        {
                            item.CurrentMarkUp =
                                Math.Round((((item.UnitPrice / ((TaxPercent / 100) + 1)) -
                                            Convert.ToDouble(item.SDCost)) / Convert.ToDouble(item.SDCost)) * 100, 2);
                        }
                        else
                        {
                            // With no tax, a price of 100 and a cost of 80 give 25%. This markup
                            // is on cost, unlike the margin on price used in
                            // UpdateItemWholesalePrice.
                            item.CurrentMarkUp =
                                Math.Round((((item.UnitPrice - Convert.ToDouble(item.SDCost)) / Convert.ToDouble(item.SDCost)) * 100), 2);
                        }
                            // UnitCost is rounded only when pricing is shown. Otherwise the list
                            // keeps the unrounded quotient.
                            item.UnitCost = Math.Round(item.UnitCost, 2);
                    }
                }
            }
            return list;
        }
    }
}
