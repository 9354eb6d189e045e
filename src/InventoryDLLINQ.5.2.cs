using MelvinixCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Returns the first warehouse row for the part, or null when the part has none. The
        /// empty-string start value is always overwritten, so callers must handle null.
        /// </summary>
        public static string GetItemWarehouse(string ItemCode)
        {
            string WH = "";
            using (var dc = new MelvinixDataContext())
            {
                WH =
                    (from ItemWHS in dc.InventoryWarehouses
                     where ItemWHS.PartNumber == ItemCode
                     select ItemWHS.WareHouse).FirstOrDefault();
            }
            return WH;
        }
       
        /// <summary>
        /// Returns null when no inventory row matches ItemCode.
        /// </summary>
        public static string GetItemInventoryType(string ItemCode)
        {
            string InvType = "";
            using (var dc = new MelvinixDataContext())
            {
                InvType =
                    (from ItemWHS in dc.Inventories
                     where ItemWHS.PartNumber == ItemCode
                     select ItemWHS.InventoryType).FirstOrDefault();
            }
            return InvType;
        }
        
        /// <summary>
        /// Returns null when ItemCode matches no row, not the empty InventoryS created first.
        /// Nullable flags become false, so a missing flag reads the same as an explicit false.
        /// </summary>
        public static InventoryS GetInventoryItem(string ItemCode)
        {
            InventoryS Item = new InventoryS();
            using (var dc = new MelvinixDataContext())
            {
                Item = (from ItemS in dc.Inventories
                        where ItemS.PartNumber == ItemCode
                        select new InventoryS
                        {
                            Description = ItemS.Description,
                            Barcode = ItemS.Barcode,
                            InventoryType = ItemS.InventoryType,
                            NotTally = ItemS.NotTally == null ? false : (bool)ItemS.NotTally,
                            IsWholesale = ItemS.IsWholesale == null ? false : (bool)ItemS.IsWholesale,
                            IsAlias = ItemS.LotSize == null ? false : (bool)ItemS.LotSize
                        }).FirstOrDefault();
            }
           
            return Item;
        }
        /// <summary>
        /// Same lookup as the one-argument overload, but against the database named by
        /// strConnection instead of the context's default.
        /// </summary>
        public static string GetItemWarehouse(string ItemCode, string strConnection)
        {
            string WH = "";
            using (var dc = new MelvinixDataContext(strConnection))
            {
                WH =
                    (from ItemWHS in dc.InventoryWarehouses
                     where ItemWHS.PartNumber == ItemCode
                     select ItemWHS.WareHouse).FirstOrDefault();
            }
            return WH;
        }

        /// <summary>
        /// Returns null when no inventory row matches ItemCode.
        /// </summary>
        public static string GetItemBarcode(string ItemCode)
        {
            string BarCode = "";
            using (var dc = new MelvinixDataContext())
            {
                BarCode =
                    (from ItemWHS in dc.Inventories
                     where ItemWHS.PartNumber == ItemCode
                     select ItemWHS.Barcode).FirstOrDefault();
            }
            return BarCode;
        }

        //FixedAsset Query Statements

        public static double GetUsedFASellingPrice(int FARegID)
        {
            // Single() throws when no serial row or more than one shares this FARegID. The empty
            // catch then leaves 0.00, so a return of 0 can mean "not found", "ambiguous", a null
            // price or a real zero.
            double SellingPrice = 0.00;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    SellingPrice =
                        (from InvSer in dc.InventorySerialNumbers
                         where InvSer.FARegID == FARegID
                         select (double)InvSer.SellingPrice).Single();
                }
            }
            catch(Exception er) { }
            return SellingPrice;
        }
        public static double GetUsedFACost(int FARegID)
        {
            // Same rule as the selling price: no match, several matches, a null cost or any error
            // all come back as 0.00.
            double CostPrice = 0.00;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CostPrice =
                        (from InvSer in dc.InventorySerialNumbers
                         where InvSer.FARegID == FARegID
                         select (double)InvSer.CostPrice).Single();
                }
            }
            catch (Exception er) { }
            return CostPrice;
        }
        public static string GetUsedFADescription(int FARegID)
        {
            // Returns string.Empty on no match, several matches or any error. A stored null
            // description comes back as null.
            string Description = string.Empty;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Description =
                        (from InvSer in dc.InventorySerialNumbers
                         where InvSer.FARegID == FARegID
                         select InvSer.FADescription).Single();
                }
            }
            catch (Exception er) { }
            return Description;
        }
        public static double GetUsedFACostSerNum(string SerialNumber)
        {
            // The match ignores case and surrounding spaces on both sides. For example, " ab1 "
            // finds "AB1". Two serials that differ only in case or padding make Single() throw,
            // and the result is 0.00.
            double CostPrice = 0.00;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CostPrice =
                        (from InvSer in dc.InventorySerialNumbers
                         where InvSer.SerialNumber.ToUpper().Trim() == SerialNumber.ToUpper().Trim()
                         select (double)InvSer.CostPrice).Single();
                }
            }
            catch (Exception er) { }
            return CostPrice;
        }

        /// <summary>
        /// CodesList is a shared static list. Clear() empties the list object handed out by the
        /// previous call before a new list replaces it, so a caller still holding the earlier
        /// result sees it become empty. If the query fails after the Clear, the now-empty old list
        /// is returned.
        /// </summary>
        public static List<NotInCodeList> GetGroupsNotInCodes()
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CodesList.Clear();
                    CodesList = (from CList in dc.InventoryGroupsNotInCodes
                                     select new NotInCodeList
                                     {
                                         CodeText = CList.InventoryGroup
                                     }).ToList();
                }
            }
            catch (Exception er) { }
            return CodesList;
        }
        /// <summary>
        /// Shares CodesList with the group and brand variants, so a call to any of the three
        /// empties the list the others returned.
        /// </summary>
        public static List<NotInCodeList> GetTypesNotInCodes()
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CodesList.Clear();
                    CodesList = (from CList in dc.InventoryTypesNotInCodes
                                 select new NotInCodeList
                                 {
                                     CodeText = CList.InventoryType
                                 }).ToList();
                }
            }
            catch (Exception er) { }
            return CodesList;
        }
        /// <summary>
        /// Brands are read from the InventoryCategory column. "Brand" and "category" name the same
        /// classification throughout this class.
        /// </summary>
        public static List<NotInCodeList> GetBrandsNotInCodes()
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CodesList.Clear();
                    CodesList = (from CList in dc.InventoryBrandsNotInCodes
                                 select new NotInCodeList
                                 {
                                     CodeText = CList.InventoryCategory
                                 }).ToList();
                }
            }
            catch (Exception er) { }
            return CodesList;
        }
        /// <summary>
        /// Adds a brand under CodeType "InventoryCategory" without checking for an existing row.
        /// Calling it twice can store a duplicate, which makes IsCategoryInCodes report false.
        /// </summary>
        public static void InsertBrandInCodes(string CodeValue)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Code code = new Code();
                    code.CodeType = "InventoryCategory";
                    code.Code1 = CodeValue;
                    // "NONE" is stored as CodeText here, while InsertCategory stores an empty
                    // string for the same CodeType.
                    code.CodeText = "NONE";
                    code.Active = true;
                    code.CodeNo1 = "0";
                    code.CodeNo2 = "0";
                    code.CodeNo3 = "0";
                    dc.Codes.InsertOnSubmit(code);
                    dc.SubmitChanges();
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Adds a type code without a duplicate check. Any insert error is swallowed.
        /// </summary>
        public static void InsertTypesInCodes(string CodeValue)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Code code = new Code();
                    code.CodeType = "InventoryType";
                    code.Code1 = CodeValue;
                    code.CodeText = "NONE";
                    code.Active = true;
                    code.CodeNo1 = "0";
                    code.CodeNo2 = "0";
                    code.CodeNo3 = "0";
                    dc.Codes.InsertOnSubmit(code);
                    dc.SubmitChanges();
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// For groups, CodeText holds the warehouse or division that the group belongs to.
        /// IsGroupInCodes(Group, Division) and IsGroupAndWarehouseInCodes match against this value.
        /// </summary>
        public static void InsertGroupsInCodes(string CodeValue, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Code code = new Code();
                    code.CodeType = "InventoryGroup";
                    code.Code1 = CodeValue;
                    code.CodeText = Warehouse;
                    code.Active = true;
                    code.CodeNo1 = "0";
                    code.CodeNo2 = "0";
                    code.CodeNo3 = "0";
                    dc.Codes.InsertOnSubmit(code);
                    dc.SubmitChanges();
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Group and warehouse are compared without case. Only the warehouse side is trimmed, so a
        /// stored group with padding will not match.
        /// </summary>
        public static bool IsGroupAndWarehouseInCodes(string Group, string Warehouse)
        {
            bool val = false;
            using (var dc = new MelvinixDataContext())
            {
                val =
                    (from WH in dc.Codes
                     where WH.CodeType == "InventoryGroup" &&
                     WH.Code1.ToUpper() == Group.ToUpper() &&
                     WH.CodeText.Trim().ToUpper() == Warehouse.Trim().ToUpper()
                     select WH).FirstOrDefault() != null;
            }
            return val;
        }
        /// <summary>
        /// SubmitChanges runs once per item, so each rename commits on its own. If one fails, the
        /// items already renamed stay renamed and the rest keep OldGroup.
        /// </summary>
        public static void UpdateInventoryGroup(string OldGroup, string NewGroup)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<Inventory> LInvItem = dc.Inventories.Where(x => x.InventoryGroup == OldGroup).ToList();
                    foreach (Inventory InvItem in LInvItem)
                    {
                        InvItem.InventoryGroup = NewGroup;
                        InvItem.LastActionDate = DateTime.Now;
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Commits per item as in UpdateInventoryGroup. Type links in CodeLinksTB are not touched
        /// here; UpdateInventoryTB renames those.
        /// </summary>
        public static void UpdateInventoryType(string OldType, string NewType)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<Inventory> LInvItem = dc.Inventories.Where(x => x.InventoryType == OldType).ToList();
                    foreach (Inventory InvItem in LInvItem)
                    {
                        InvItem.InventoryType = NewType;
                        InvItem.LastActionDate = DateTime.Now;
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// The brand is stored in InventoryCategory. Commits per item, so a failure leaves a
        /// partial rename.
        /// </summary>
        public static void UpdateInventoryBrand(string OldBrand, string NewBrand)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<Inventory> LInvItem = dc.Inventories.Where(x => x.InventoryCategory == OldBrand).ToList();
                    foreach (Inventory InvItem in LInvItem)
                    {
                        InvItem.InventoryCategory = NewBrand;
                        InvItem.LastActionDate = DateTime.Now;
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception er) { }
        }

        /// <summary>
        /// Renames the type only on type/brand links. Group/type links in CodeLinksGT keep OldType.
        /// </summary>
        public static void UpdateInventoryTB(string OldType, string NewType)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<CodeLinksTB> LTB = dc.CodeLinksTBs.Where(x=> x.InventoryType == OldType).ToList();
                    foreach (CodeLinksTB Item in LTB)
                    {
                        Item.InventoryType = NewType;
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception er) { }
        }

        /// <summary>
        /// Returns any one part number in the group, or null if the group is empty. This is suited
        /// to an "is the group in use" check, not to picking a specific item.
        /// </summary>
        public static string GetItemCodeForGroup(string Group)
        {
            string Code = "";
            using (var dc = new MelvinixDataContext())
            {
                Code =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.InventoryGroup == Group
                   select ItemWHS.PartNumber).FirstOrDefault();
            }
            return Code;
        }
        public static string GetItemCodeType(string ItemCode)
        {
            string Val = "";
            using (var dc = new MelvinixDataContext())
            {
                Val =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.PartNumber == ItemCode
                   select ItemWHS.InventoryType).FirstOrDefault();
            }
            return Val;
        }
        public static string GetItemCodeBrand(string ItemCode)
        {
            string Val = "";
            using (var dc = new MelvinixDataContext())
            {
                Val =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.PartNumber == ItemCode
                   select ItemWHS.InventoryCategory).FirstOrDefault();
            }
            return Val;
        }
        
        public static string GetItemCodeGroup(string ItemCode)
        {
            string Code = "";
            using (var dc = new MelvinixDataContext())
            {
                Code =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.PartNumber == ItemCode
                   select ItemWHS.InventoryGroup).FirstOrDefault();
            }
            return Code;
        }
        public static string GetItemDescription(string ItemCode)
        {
            string Code = "";
            using (var dc = new MelvinixDataContext())
            {
                Code =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.PartNumber == ItemCode
                   select ItemWHS.Description).FirstOrDefault();
            }
            return Code;
        }
        
        /// <summary>
        /// For every InventoryCodesWH row with a part number, sets the warehouse on all of that
        /// part's invoice lines to CodeText. A failure inside each update is swallowed separately,
        /// so the loop continues.
        /// </summary>
        public static void GetInventoryCodesWareHouse()
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<InventoryCodesWH> LWHS = 
                        dc.InventoryCodesWHs.Where(x=> x.PartNumber != string.Empty).ToList();
                    
                    foreach (InventoryCodesWH WH in LWHS)
                    {
                        string EmptyWH  = WH.PartNumber;
                        string NewWH    = WH.CodeText;
                        
                        UpdateInvoiceLineWareHouse(EmptyWH, NewWH);
                    }
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// Only rows whose CodeText equals NewWH are read, so NewWH2 always equals NewWH.
        /// </summary>
        public static void GetInventoryCodesWareHouseByWH(string CurrentWH, string NewWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    List<InventoryCodesWH> LWHS =
                        dc.InventoryCodesWHs.Where(x => x.PartNumber != string.Empty && x.CodeText == NewWH).ToList();

                    foreach (InventoryCodesWH WH in LWHS)
                    {
                        string EmptyWH = WH.PartNumber;
                        string NewWH2 = WH.CodeText;

                        // Header and warehouse-level updates are keyed on CurrentWH, not on the
                        // part. The first pass moves every matching header, and later passes find
                        // none left to change. Line and transaction updates are keyed on the part
                        // alone and move all of its lines whatever their current warehouse.
                        UpdateInvoiceHeaderWareHouse(NewWH, CurrentWH);
                        UpdateInvoiceLineWareHouse(EmptyWH, NewWH2);
                        UpdateCCVLineWareHouse(EmptyWH, NewWH2);
                        UpdateInvWareHouseWH(EmptyWH, NewWH, CurrentWH);
                        UpdateGRVHeaderWareHouse(NewWH, CurrentWH);
                        UpdateGRVLineWareHouse(EmptyWH, NewWH2);
                        UpdateInventoryTransactionWareHouse(EmptyWH, NewWH2);
                    }
                }
            }
            catch (Exception Er) { }
        }

        /// <summary>
        /// The new warehouse is written with one trailing space appended, e.g. "MAIN" is stored as
        /// "MAIN ". Later exact comparisons against this column must trim or include the space.
        /// </summary>
        public static void UpdateInvoiceLineWareHouse(string ItemCode, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE InvoiceLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// Only lines still in CurrentWH move. CurrentWH is compared exactly, so a value stored
        /// with the trailing space will not match an untrimmed argument.
        /// </summary>
        public static void UpdateInvoiceLineWareHouse(string ItemCode, string CurrentWH, string NewWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE InvoiceLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);
                }
            }
            catch (Exception Er) { }
        }
        public static void UpdateCreditNoteLineWareHouse(string ItemCode, string CurrentWH, string NewWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE CreditNoteLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// Moves every invoice header in CurrentWH, for all parts. NewWH gets the trailing space.
        /// </summary>
        public static void UpdateInvoiceHeaderWareHouse(string NewWH, string CurrentWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE InvoiceHeader" +
                        " SET Warehouse = {0}" +
                        " WHERE Warehouse = {1}", NewWH + " ", CurrentWH);
                }
            }
            catch (Exception Er) { }
        }
        public static void UpdateCCVLineWareHouse(string ItemCode, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE CCVLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// GRV headers hold the warehouse in WarehouseShortName. NewWH gets the same trailing
        /// space.
        /// </summary>
        public static void UpdateGRVHeaderWareHouse(string NewWH, string CurrentWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE GRVHeader" +
                        " SET WarehouseShortName = {0}" +
                        " WHERE WarehouseShortName = {1}", NewWH + " ", CurrentWH);
                }
            }
            catch (Exception Er) { }
        }
        public static void UpdateGRVLineWareHouse(string ItemCode, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE GRVLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }
        public static void UpdateInventoryTransactionWareHouse(string ItemCode, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE InventoryTransaction " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// Moves the part's stock row only from CurrentWH. If the part already has a row for NewWH,
        /// a second one is created alongside it unless the table forbids it.
        /// </summary>
        public static void UpdateInvWareHouseWH(string ItemCode, string NewWH, string CurrentWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE InventoryWarehouse " +
                        "SET Warehouse = {0} " +
                       "WHERE PartNumber = {1} AND Warehouse = {2}", NewWH + " ", ItemCode, CurrentWH);
                }
            }
            catch (Exception Er) { }
        }

        /// <summary>
        /// Unlike the other writers here, this one rethrows, so a failed delete reaches the caller.
        /// </summary>
        public static void DeleteInventoryPartNumberWarehouse(string ItemCode, string Warehouse)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("DELETE FROM InventoryWarehouse " +
                       "WHERE PartNumber = {0} AND Warehouse = {1}", ItemCode, Warehouse);
                }
            }
            catch (Exception Er) { throw; }
        }
        /// <summary>
        /// "*" means "no value" for group, type and category, and is never registered. Links are
        /// added only when the type or category was newly inserted into Codes. An existing type
        /// paired with a new group therefore gets no group/type link.
        /// </summary>
        public static void CheckCodes(InventoryData InvItem, string Division)
        {
            if (InvItem.InventoryGroup != "*")
            {
                // Group codes are scoped by Division, which is stored as the group's CodeText.
                if (!IsGroupInCodes(InvItem.InventoryGroup, Division))
                {
                    InsertGroupsInCodes(InvItem.InventoryGroup, Division);
                }
            }
            if (InvItem.InventoryType != "*")
            {
                if (!IsTypeInCodes(InvItem.InventoryType))
                {
                    InsertTypesInCodes(InvItem.InventoryType);
                    if (InvItem.InventoryGroup != "*")
                    {
                        if (!IsGroupTypeInGT(InvItem.InventoryGroup, InvItem.InventoryType))
                        {
                            InsertGT(InvItem.InventoryGroup, InvItem.InventoryType);
                        }
                    }
                }
            }
            if (InvItem.InventoryCategory != "*")
            {
                if (!IsCategoryInCodes(InvItem.InventoryCategory))
                {
                    InsertCategory(InvItem.InventoryCategory);
                    if (InvItem.InventoryType != "*")
                    {
                        if (!IsTypeBrandInTB(InvItem.InventoryCategory, InvItem.InventoryType))
                        {
                            InsertTB(InvItem.InventoryCategory, InvItem.InventoryType);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Single() throws when there is no match and also when duplicates exist. Both cases land
        /// in the catch and report false, so CheckCodes will insert another copy.
        /// </summary>
        public static bool IsCategoryInCodes(string Cat)
        {
            bool val = false;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    val =
                        dc.Codes.Where(C => C.CodeType == "InventoryCategory" &&
                        C.Code1.Trim().ToUpper() == Cat.Trim().ToUpper())
                        .Single() != null;
                }
            }
            catch (Exception er) { }
            return val;
        }
        /// <summary>
        /// Only this insert sets CoreListTarget to 0. The other Code inserts leave it at its
        /// default.
        /// </summary>
        public static void InsertCategory(string Cat)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Code code = new Code();
                    code.Active = true;
                    code.Code1 = Cat;
                    code.CodeType = "InventoryCategory";
                    code.CodeText = "";
                    code.CodeNo1 = "0";
                    code.CodeNo2 = "0";
                    code.CodeNo3 = "0";
                    code.CoreListTarget = 0;
                    dc.Codes.InsertOnSubmit(code);
                    dc.SubmitChanges();
                }
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Starts true and stays true on any error. A failed lookup therefore reads as "link
        /// exists", and InsertGT is skipped.
        /// </summary>
        public static bool IsGroupTypeInGT(string Group, string Type)
        {
            bool val = true;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    val =
                        dc.CodeLinksGTs.Where(C => C.InventoryGroup.ToUpper() == Group.Trim().ToUpper() &&
                        C.InventoryType.Trim().ToUpper() == Type.Trim().ToUpper()).FirstOrDefault() != null;
                }
            }
            catch { }
            return val;
        }
        public static void InsertGT(string Group, string Type)
        {
            try
            {
                using (var dc = new MelvinixDataContext()) 
                {
                    CodeLinksGT GT = new CodeLinksGT();
                    // Links are stored upper-cased, while Codes keeps the case that was passed in.
                    GT.InventoryGroup   = Group.ToUpper();
                    GT.InventoryType    = Type.ToUpper();
                    dc.CodeLinksGTs.InsertOnSubmit(GT);
                    dc.SubmitChanges();
                }
            }
            catch { }
        }
        /// <summary>
        /// As with IsGroupTypeInGT, an error reports true, so no link is inserted.
        /// </summary>
        public static bool IsTypeBrandInTB(string Brand, string Type)
        {
            bool val = true;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    val =
                        dc.CodeLinksTBs.Where(C => C.InventoryBrand.ToUpper() == Brand.Trim().ToUpper() 
                        && C.InventoryType.Trim().ToUpper() == Type.Trim().ToUpper()).FirstOrDefault() != null;
                }
            }
            catch { }
            return val;
        }
        /// <summary>
        /// Brand and type are stored upper-cased. An insert error is swallowed.
        /// </summary>
        public static void InsertTB(string Brand, string Type)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    CodeLinksTB TB      = new CodeLinksTB();
                    TB.InventoryBrand   = Brand.ToUpper();
                    TB.InventoryType    = Type.ToUpper();
                    dc.CodeLinksTBs.InsertOnSubmit(TB);
                    dc.SubmitChanges();
                }
            }
            catch { }
        }
        /// <summary>
        /// Matches the group in any division, case- and space-insensitively. Errors are not caught
        /// here and reach the caller.
        /// </summary>
        public static bool IsGroupInCodes(string Group)
        {
            using (var dc = new MelvinixDataContext())
            {
                return dc.Codes.Where(C => C.CodeType == "InventoryGroup" && 
                C.Code1.Trim().ToUpper() == Group.Trim().ToUpper()).FirstOrDefault() != null;
            }
        }
        /// <summary>
        /// Defaults to true, so an error reads as "present" and CheckCodes then skips the insert.
        /// The stored Code1 is trimmed but not upper-cased, so only group codes stored in upper
        /// case can match.
        /// </summary>
        public static bool IsGroupInCodes(string Group, string Division)
        {
            bool val = true;
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    val =
                        dc.Codes.Where(C => C.CodeType == "InventoryGroup" && 
                        C.Code1.Trim() == Group.Trim().ToUpper() && C.CodeText.ToUpper() == Division.ToUpper()).FirstOrDefault() != null;
                }

            }
            catch { }
            return val;
        }

    }
}
