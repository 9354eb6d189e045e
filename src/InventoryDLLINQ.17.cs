using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using MelvinixAccount.Classes.TaxTypes;


namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// ByFilter must match "InventoryGroup", "InventoryType" or "InventoryCategory" exactly.
        /// Any other value applies no classification filter, and FilterValue is then ignored.
        /// SelectedDivision "*" means every warehouse.
        /// </summary>
        public static List<InvCodeMaintList> GetCodeMaintItemsByDivision(string ByFilter, string FilterValue, bool Discontinued, bool ShowPricing, string SelectedDivision, bool Expired)
        {
            List<TaxType> TaxTypes = new List<TaxType>
            {
                    
            };
            TaxTypes = melvinix.PubClass.MyTaxTypes;

            var Items = new List<InvCodeMaintList>();
            using (MelvinixDataContext c = new MelvinixDataContext())
            {
                var predicate = PredicateBuilder.True<Inventory>();
                var predicateIW = PredicateBuilder.True<InventoryWarehouse>();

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

                // The warehouse comparison ignores case and surrounding spaces.
                if (!(SelectedDivision == "*"))
                {
                    predicateIW = predicateIW.And(I => I.WareHouse.ToUpper().Trim() == SelectedDivision.ToUpper().Trim());
                }


                // Expired selects rows where WebActive is true and ignores Discontinued. Without
                // Expired, only rows with WebActive false are kept, split further by the
                // Discontinued flag, so every call applies exactly one of these status filters.
                if (Expired == true)
                {
                    predicate = predicate.And(I => I.WebActive == true);
                }

                if (Discontinued == true && Expired == false)
                {
                    predicate = predicate.And(I => I.Discontinued == true && I.WebActive == false);
                }
                if (Discontinued == false && Expired == false)
                {
                    predicate = predicate.And(I => I.Discontinued == false && I.WebActive == false);
                }

                // The inner join drops items with no InventoryWarehouse row. When the division is
                // "*", an item held in several warehouses appears once per warehouse, each with
                // that warehouse's quantities.
                Items = (from T in c.Inventories.Where(predicate)
                         join IW in c.InventoryWarehouses.Where(predicateIW) on T.PartNumber equals IW.PartNumber

                         select new InvCodeMaintList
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
                             UnitCost = (double)T.LastReceivedCost / ((double)T.Units == 0 ? 1 : (double)T.Units),
                             CurrentMarkUp = 0,
                             SuggestedRetail = (double)T.UnitPrice,
                             Calibre = T.InventoryGroupAlt2==null ? "" : T.InventoryGroupAlt2,
                             LSDate = T.LastSellingDate == null ? DateTime.Now : (DateTime)T.LastSellingDate,
                             MasterAction = T.MasterAction,
                         }).OrderBy(x => x.ItemCode).ToList<InvCodeMaintList>();

                // This step runs in memory after the query, one tax lookup per item, so its cost
                // grows with the number of rows returned.
                if (ShowPricing == true)
                {
                    foreach (InvCodeMaintList IM in Items)
                    {
                        double ActTaxPerc = Convert.ToDouble(GetItemTAXPercentage(IM.ItemCode, TaxTypes));

                        // Markup is measured on the pre-tax price: with tax 15%, UnitPrice 115 and
                        // SDCost 50, 115 / 1.15 = 100, so markup is (100 - 50) / 50 * 100 =
                        // 100.00. With no tax the price is used as is. A zero SDCost gives a
                        // non-finite result rather than an exception, because this is double
                        // division.
                        IM.CurrentMarkUp = (ActTaxPerc > 0) ? Math.Round(((double)IM.UnitPrice / ((ActTaxPerc / 100) + 1) - Convert.ToDouble(IM.SDCost)) / Convert.ToDouble(IM.SDCost) * 100, 2) : 
                            Math.Round(((double)IM.UnitPrice - Convert.ToDouble(IM.SDCost)) / Convert.ToDouble(IM.SDCost) * 100, 2);
                        // Only the rounded UnitCost is kept here. When ShowPricing is false,
                        // UnitCost keeps its full precision.
                        IM.UnitCost = Math.Round(IM.UnitCost, 2);
                    }
                }

                
            }

            return Items;

        }

        /// <summary>
        /// This returns the warehouses that hold stock rows for items in the group. BranchCode is
        /// always empty here, unlike GetGroupWarehouseList.
        /// </summary>
        public static List<GroupWarehouse> GetGroupWarehouseListByInvWarehouse(string Group)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    // Part numbers are joined with trimming and case-folding, so the same code
                    // stored with different padding or case still matches. Distinct runs after
                    // OrderBy, so the SQL provider decides the final order. A null Group throws
                    // when the query is built.
                    Guide = (from I in c.Inventories.Where(x => x.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim())
                             join W in c.InventoryWarehouses on I.PartNumber.Trim().ToUpper() equals W.PartNumber.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = W.WareHouse,
                                 BranchCode = "",
                             }).OrderBy(x => x.Warehouse).Distinct().ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, keeping its original stack trace. The using
                // block has already released the data context by then.
                throw;
            }

        }
        public static List<GroupWarehouse> GetTypeWarehouseListByInvWarehouse(string Type)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    Guide = (from I in c.Inventories.Where(x => x.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim())
                             join W in c.InventoryWarehouses on I.PartNumber.Trim().ToUpper() equals W.PartNumber.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = W.WareHouse,
                                 BranchCode = "",
                             }).OrderBy(x => x.Warehouse).Distinct().ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static List<GroupWarehouse> GetBrandWarehouseListByInvWarehouse(string Brand)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    Guide = (from I in c.Inventories.Where(x => x.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim())
                             join W in c.InventoryWarehouses on I.PartNumber.Trim().ToUpper() equals W.PartNumber.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = W.WareHouse,
                                 BranchCode = "",
                             }).OrderBy(x => x.Warehouse).Distinct().ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        public static List<GroupWarehouse> GetGroupWarehouseList(string Group)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    // The warehouses come from code entries whose Code1 matches Group, joined to
                    // WareHouses by short name. A code entry with no matching warehouse is
                    // dropped. Nothing removes duplicates, so two code entries with the same text
                    // give two rows.
                    Guide = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Group.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static List<GroupWarehouse> GetTypeWarehouseList(string Type)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    Guide = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Type.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                throw;
            }

        }
        public static List<GroupWarehouse> GetBrandWarehouseList(string Brand)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Guide = new List<GroupWarehouse>
                            {

                            };
                    Guide = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Brand.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    return Guide;

                }

            }
            catch (Exception)
            {
                throw;
            }

        }

    }
}
