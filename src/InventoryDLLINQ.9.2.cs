using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Moves every row that refers to ItemCode over to SelectedItem, one table at a time. Each
        /// statement runs on its own with no surrounding transaction, so a failure part way leaves
        /// the earlier tables already moved. The empty catch hides that failure from the caller.
        /// </summary>
        public static void MergeMSPItems(string ItemCode, string SelectedItem)
        {
            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    // Every new value is written as SelectedItem plus one trailing space, while
                    // the match uses ItemCode exactly as given. Rows that were stored with a
                    // trailing space match only if the database comparison ignores trailing
                    // blanks, as SQL Server equality does.
                    _dataContext.ExecuteCommand("UPDATE OrderLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    // Each statement is followed by a fixed 100 ms pause, so the whole merge
                    // always takes at least two seconds even when no rows match.
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE Consignments SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE CreditExchangeCreditLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE CreditNoteLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE CreditNoteSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    // This table keys on ItemCode rather than PartNumber; it is the only column in
                    // the merge with a different name.
                    _dataContext.ExecuteCommand("UPDATE FirearmRetFirearms SET ItemCode = {0} WHERE ItemCode = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE GRVLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InventoryImpCostHistory SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InventorySerialNumber SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InventoryTransaction SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InventoryWarehouse SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InvoiceLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE InvoiceSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE IWTLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE IWTSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE OrderLineBO SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE QuoteLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    _dataContext.ExecuteCommand("UPDATE SerialTransaction SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                    System.Threading.Thread.Sleep(100);
                    // StockTake is the last table updated, and the Inventory table itself is never
                    // touched here, so the item record for ItemCode still exists after the merge.
                    _dataContext.ExecuteCommand("UPDATE StockTake SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                }
            }
            catch (Exception) { }

        }



        /// <summary>
        /// Removes stock rows whose part number is an empty string or null, first from Inventory
        /// and then from InventoryWarehouse. Unlike the other methods, this one rethrows any
        /// failure.
        /// </summary>
        public static void DeleteInventoryPartnumberEmpty()
        {
            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    // Empty strings and nulls need separate statements because a NULL PartNumber
                    // never satisfies an equality test against ''.
                    _dataContext.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber = ''");
                    _dataContext.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber IS NULL");

                    _dataContext.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber = ''");
                    _dataContext.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber IS NULL");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each warehouse short name becomes one division. Any failure yields an empty list rather
        /// than an exception.
        /// </summary>
        public static List<DivisionList> GetDivisionList()
        {
            List<DivisionList> returnDivisions = new List<DivisionList>();

            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    returnDivisions = (from WH in _dataContext.WareHouses select new DivisionList { Division = WH.WarehouseShortName }).ToList();
                    returnDivisions.Sort(new SortDivisionList());
                }
            }
            catch (Exception)
            {
            }

            return returnDivisions;
        }

        /// <summary>
        /// Looks up the division stored as CodeText on the InventoryGroup code whose code matches
        /// Group, ignoring case.
        /// </summary>
        public static string GetDivisionForGroup(string Group)
        {
            // The "*" default is returned only if the query throws. When no code matches,
            // FirstOrDefault overwrites it with null.
            string Division = "*";
            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    // Calling Group.ToUpper() with a null Group fails, and the catch then returns
                    // "*".
                    Division = (from CodeG in _dataContext.Codes where CodeG.CodeType == "InventoryGroup" && CodeG.Code1.ToUpper() == Group.ToUpper() select CodeG.CodeText).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return Division;
        }

        /// <summary>
        /// Lists group codes from the Codes table, while GetAllGroups takes its groups from the
        /// values actually used on Inventory rows.
        /// </summary>
        public static List<InventoryDLLINQ.GroupList> GetGroupList()
        {
            List<GroupList> returnGroups = new List<GroupList>();

            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    returnGroups = (from CodeG in _dataContext.Codes where CodeG.CodeType == "InventoryGroup" select new GroupList() { InventoryGroup = CodeG.Code1 }).ToList();
                    returnGroups.Sort(new SortGroupList());
                }
            }
            catch (Exception)
            {
            }

            return returnGroups;
        }

        public static List<InventoryDLLINQ.GroupList> GetGroupListByDivision(string Division)
        {
            List<GroupList> returnGroups = new List<GroupList>();

            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    // The division match ignores case, unlike the type and brand lookups below,
                    // which compare exactly.
                    returnGroups = (from CodeG in _dataContext.Codes where CodeG.CodeType == "InventoryGroup" && CodeG.CodeText.ToUpper() == Division.ToUpper() select new GroupList() { InventoryGroup = CodeG.Code1 }).ToList();
                    returnGroups.Sort(new SortGroupList());
                }
            }
            catch (Exception)
            {
            }

            return returnGroups;
        }

        /// <summary>
        /// Reads the group-to-type links. The brand property on BrandList is named
        /// InventoryCategory, and that naming is carried through the brand methods below.
        /// </summary>
        public static List<InventoryDLLINQ.TypeList> GetTypeList(string InventoryGroup)
        {
            List<TypeList> returnType = new List<TypeList>();

            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    returnType = (from CodeG in _dataContext.CodeLinksGTs where CodeG.InventoryGroup == InventoryGroup select new TypeList() { InventoryType = CodeG.InventoryType }).ToList();
                    returnType.Sort(new SortTypeList());
                }
            }
            catch (Exception)
            {
            }

            return returnType;
        }

        public static List<InventoryDLLINQ.BrandList> GetBrandList(string InventoryType)
        {
            List<BrandList> returnGetBrandList = new List<BrandList>();

            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    returnGetBrandList = (from CodeG in _dataContext.CodeLinksTBs where CodeG.InventoryType == InventoryType select new BrandList() { InventoryCategory = CodeG.InventoryBrand }).ToList();
                    returnGetBrandList.Sort(new SortBrandList());
                }
            }
            catch (Exception)
            {
            }

            return returnGetBrandList;
        }

        /// <summary>
        /// This method and the ones after it have no try block, so database errors reach the
        /// caller. Each drops null, empty, "n" and "*" values and removes duplicates before
        /// sorting.
        /// </summary>
        public static List<GroupList> GetAllGroups()
        {
            List<GroupList> GroupList = new List<GroupList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                GroupList = (from Inv in _dataContext.Inventories where Inv.InventoryGroup != null && Inv.InventoryGroup != "" && Inv.InventoryGroup != "n" && Inv.InventoryGroup != "*" select new GroupList() { InventoryGroup = Inv.InventoryGroup }).Distinct().ToList();
            }
            // The sort runs after the context is disposed, which works because ToList has already
            // loaded the results.
            GroupList.Sort(new SortGroupList());
            return GroupList;
        }

        public static List<TypeList> GetAllTypes()
        {
            List<TypeList> TypeList = new List<TypeList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                TypeList = (from Inv in _dataContext.Inventories where Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*" select new TypeList() { InventoryType = Inv.InventoryType }).Distinct().ToList();
            }
            TypeList.Sort(new SortTypeList());
            return TypeList;
        }
        public static List<TypeList> GetTypesByGroup(string InvGroup)
        {
            List<TypeList> TypeList = new List<TypeList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                TypeList = (from Inv in _dataContext.Inventories where Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*" && Inv.InventoryGroup == InvGroup select new TypeList() { InventoryType = Inv.InventoryType }).Distinct().ToList();
            }
            TypeList.Sort(new SortTypeList());
            return TypeList;
        }
        public static List<TypeList> GetTypesByBrand(string InvBrand)
        {
            List<TypeList> TypeList = new List<TypeList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                // Brand is filtered through InventoryCategory, the column the brand lists read
                // from.
                TypeList = (from Inv in _dataContext.Inventories where Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*" && Inv.InventoryCategory == InvBrand select new TypeList() { InventoryType = Inv.InventoryType }).Distinct().ToList();
            }
            TypeList.Sort(new SortTypeList());
            return TypeList;
        }

        public static List<BrandList> GetAllBrands()
        {
            List<BrandList> BrandList = new List<BrandList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                BrandList = (from Inv in _dataContext.Inventories where Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*" select new BrandList() { InventoryCategory = Inv.InventoryCategory }).Distinct().ToList();
            }
            BrandList.Sort(new SortBrandList());
            return BrandList;
        }
        public static List<BrandList> GetBrandsByGroup(string InvGroup)
        {
            List<BrandList> BrandList = new List<BrandList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                BrandList = (from Inv in _dataContext.Inventories where Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*" && Inv.InventoryGroup == InvGroup select new BrandList() { InventoryCategory = Inv.InventoryCategory }).Distinct().ToList();
            }
            BrandList.Sort(new SortBrandList());
            return BrandList;
        }
        public static List<BrandList> GetBrandsByType(string InvType)
        {
            List<BrandList> BrandList = new List<BrandList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                BrandList = (from Inv in _dataContext.Inventories where Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*" && Inv.InventoryType == InvType  select new BrandList() { InventoryCategory = Inv.InventoryCategory }).Distinct().ToList();
            }
            BrandList.Sort(new SortBrandList());
            return BrandList;
        }

        public static List<BrandList> GetBrandsByDivision(string Division)
        {
            List<BrandList> BrandList = new List<BrandList>();
            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                // A brand is listed when an active item in a group belongs to the division. Only
                // items whose group code exists as an InventoryGroup code are included.
                BrandList = (  from Inv in _dataContext.Inventories join 
                               C in _dataContext.Codes on Inv.InventoryGroup equals C.Code1
                               where C.CodeType == "InventoryGroup"  && C.CodeText.ToUpper() == Division.ToUpper()
                               && Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*"
                               && Inv.Active == true
                               select new BrandList() { InventoryCategory = Inv.InventoryCategory }).Distinct().ToList();
            }
            BrandList.Sort(new SortBrandList());
            return BrandList;
        }


        //GET ALL CALIBRES
        public static List<CalibreList> GetAllCalibres()
        {
            List<CalibreList> returnCalibres = new List<CalibreList>();

            using (MelvinixDataContext _dataContext = new MelvinixDataContext())
            {
                // Calibres come from InventoryGroupAlt2 and are ordered by the database rather
                // than by a comparer class. With the same filters as above, rows holding "n" or
                // "*" never appear.
                returnCalibres = (from Inv in _dataContext.Inventories where Inv.InventoryGroupAlt2 != null && Inv.InventoryGroupAlt2 != "" && Inv.InventoryGroupAlt2 != "n" && Inv.InventoryGroupAlt2 != "*" select new CalibreList() { InventoryGroupAlt2 = Inv.InventoryGroupAlt2 }).Distinct().OrderBy(x=>x.InventoryGroupAlt2).ToList();
            }

            return returnCalibres;
        }

    }

}
