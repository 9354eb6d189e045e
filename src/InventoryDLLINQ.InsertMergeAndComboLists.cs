/*
 * Reads and writes stock items, opening a fresh MelvinixDataContext in every method, so no state is
 * shared between calls and the methods can be called in any order. New items are built from a few
 * caller values plus fixed defaults, while merging and clean-up send raw SQL straight to the
 * database. The filter lists come from two sources: the Codes and link tables, or the distinct
 * values actually stored on Inventory rows. The Codes-based lists catch errors and return what
 * they have, while the Inventory-based lists let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace EldaRia
{
public static partial class InventoryDLLINQ
	{
    /// <summary>
    /// Returns false when CheckForInventoryDuplicate returns true for the part number and
    /// barcode, or when the insert fails; in either case nothing is written.
    /// </summary>
    public static bool InsertInventoryLine(Inventory Inv)
    {
        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // The check runs before the row is built and is given only these two codes, so no
                // other field of Inv plays any part in rejection.
                if (!CheckForInventoryDuplicate(Inv.PartNumber, Inv.Barcode))
                {
                    // Only the codes, description, group, type, category, quantities, costs, unit
                    // price and NonStockItem come from Inv; every other column gets a fixed value,
                    // so anything else the caller set on Inv is dropped. SpecialPriceFromDate is
                    // now minus 32 days and SpecialPriceToDate now minus 31 days, so a new item's
                    // special-price window has already ended a day before it is created.
                    Inventory _Inv = new Inventory
                    {
                        PartNumber = Inv.PartNumber,
                        Description = Inv.Description,
                        Barcode = Inv.Barcode,
                        InventoryGroup = Inv.InventoryGroup,
                        OnOrderQty = Inv.OnOrderQty,
                        OnHandQty = Inv.OnHandQty,
                        ReOrderPoint = 0,
                        ReOrderQty = 0,
                        StandardCost = Inv.StandardCost,
                        UnitPrice = Inv.UnitPrice,
                        LastReceivedDate = DateTime.Now,
                        LastSellingDate = new DateTime(2000, 1, 1),
                        Location = "",
                        Active = true,
                        Supplier = "0",
                        NonStockItem = Inv.NonStockItem,
                        LastReceivedCost = Inv.LastReceivedCost,
                        SpecialPrice = 0,
                        SpecialPriceFromDate = DateTime.Now.AddDays(-32),
                        SpecialPriceToDate = DateTime.Now.AddDays(-31),
                        Notes = "",
                        LabourItem = false,
                        Alert = false,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory,
                        Serialised = false,
                        Standard = false,
                        Category = false,
                        LotSize = false,
                        Quantity = false,
                        SetAmt = false,
                        Markup = false,
                        InventoryGroupAlt2 = "",
                        InventoryGroupAlt3 = "",
                        AccountCode = "",
                        AltCode = "",
                        Unit = "ea",
                        Cloth = "",
                        Sise = "",
                        Colour = "",
                        CoreItem = false,
                        BarcodeImage = null,
                        PrintPrice = true,
                        WholesalePrice = 0,
                        Clearance = false,
                        Picture = null,
                        Imported = false,
                        InternationalCost = 0,
                        ImportDutyPercentage = 0,
                        BOM = false,
                        Metal = false,
                        Wood = false,
                        Other = false,
                        MarkUpPerc = 0,
                        TransportCostPerc = 0,
                        Specifications = "",
                        LabourTime = 0,
                        Thumbnail = null,
                        IsWholesale = false,

                        Counted = 0,
                        Deleted = false,
                        PublishWeb = false,
                        WebPrice = 0,
                        WebUploaded = false,
                        WebActive = false,
                        LastWebOHQty = 0,
                        DateFromWeb = DateTime.Now,
                        DateFromInv = DateTime.Now,
                        Discontinued = false,
                        CommissionPerc = 0,
                        PayComm = 0,
                        CommissionDateFrom = DateTime.Now,
                        CommissionDateTo = DateTime.Now,
                        NotTally = false,
                        ConsOHQty = 0,
                        ConsOOQty = 0,
                        LastActionDate = DateTime.Now,
                        MasterAction = false,
                        TaxType = "VAT", FAAction = "NA", FAModel = "NA", FAType = "NA", ItemcodeFrom = "",
                    };

                    // InsertOnSubmit only queues the row in this context; nothing reaches the
                    // database until SubmitChanges sends the INSERT.
                    _db.Inventories.InsertOnSubmit(_Inv);
                    _db.SubmitChanges();
                }
                else
                {
                    // Duplicate path: the context is disposed without any change and the caller
                    // gets false.
                    return false;
                }
            }

        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Repoints rows in each listed table from ItemCode to SelectedItem with one UPDATE per table.
    /// The Inventory table itself is not updated, so the ItemCode item record stays where it is.
    /// </summary>
    public static void MergeMSPItems(string ItemCode, string SelectedItem)
    {
        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // The {0} and {1} placeholders become SQL parameters rather than spliced text. The
                // new value is SelectedItem with a trailing space added, so "ABC" is written as
                // "ABC ", while the match uses ItemCode exactly as passed. All statements run in
                // one transaction that is committed only after the last one succeeds, so if one
                // throws, no table is changed and the error is passed on to the caller.
                _db.Connection.Open();
                _db.Transaction = _db.Connection.BeginTransaction();
                _db.ExecuteCommand("UPDATE OrderLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE Consignments SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE CreditExchangeCreditLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE CreditNoteLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE CreditNoteSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                // This table names its column ItemCode rather than PartNumber, so its statement
                // differs from the rest.
                _db.ExecuteCommand("UPDATE FirearmRetFirearms SET ItemCode = {0} WHERE ItemCode = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE GRVLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InventoryBackOrderLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InventoryImpCostHistory SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InventorySerialNumber SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InventoryTransaction SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InventoryWarehouse SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InvoiceLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE InvoiceSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE IWTLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE IWTSerials SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE OrderLineBO SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE QuoteLine SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE SerialTransaction SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.ExecuteCommand("UPDATE StockTake SET PartNumber = {0} WHERE PartNumber = {1}", SelectedItem + " ", ItemCode);
                _db.Transaction.Commit();
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    //20140512 delete empty part number
    public static void DeleteInventoryPartnumberEmpty()
    {
        // Removes item and warehouse rows that have no part number at all. Unlike the other
        // methods here, failures are rethrown to the caller.
        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Empty string and NULL need separate statements because = '' never matches NULL
                // in SQL. Under SQL Server's trailing-space rules, a code made only of spaces also
                // equals '' and is deleted as well.
                _db.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber = ''");
                _db.ExecuteCommand("DELETE FROM Inventory WHERE PartNumber IS NULL");
                _db.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber = ''");
                _db.ExecuteCommand("DELETE FROM InventoryWarehouse WHERE PartNumber IS NULL");
            }
        }
        catch (Exception)
        {
            throw;
        }
    }


    /*Brands Cascade To Brand Combos Function For All Divisions*/
    public static List<DivisionList> GetDivisionList()
    {
        List<DivisionList> sl = new List<DivisionList>();

        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Produces one entry per WareHouses row using its short name, with no
                // de-duplication. SortDivisionList then orders the list in memory. If the query
                // throws, the empty list created above is returned.
                sl = _db.WareHouses.Select(WH => new DivisionList
                                                {
                                                    Division = WH.WarehouseShortName
                                                }).ToList();
                sl.Sort(new SortDivisionList());
            }
        }
        catch (Exception)
        {

        }

        // sl starts as a new list and is only replaced by a ToList result, so callers always get a
        // list and never null.
        return sl;

    }

    public static List<GroupList> GetGroupList()
    {
        List<GroupList> sl = new List<GroupList>();

        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Groups are Codes rows whose CodeType is InventoryGroup, with Code1 holding the
                // group name. No Distinct is applied, so every matching row yields an entry.
                sl = _db.Codes.Where(CodeG => CodeG.CodeType == "InventoryGroup")
                                .Select(CodeG => new GroupList
                                {
                                    InventoryGroup = CodeG.Code1
                                }).ToList();
                sl.Sort(new SortGroupList());
            }
        }
        catch (Exception)
        {

        }

        return sl;

    }

    public static List<GroupList> GetGroupListByDivision(string Division)
    {
        List<GroupList> sl = new List<GroupList>();

        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // A group belongs to a division when its CodeText equals the division name with
                // both sides upper-cased. For example, "north" matches a row whose CodeText is
                // "North".
                sl = _db.Codes.Where(CodeG => CodeG.CodeType == "InventoryGroup" && CodeG.CodeText.ToUpper() == Division.ToUpper())
                                .Select(CodeG => new GroupList
                                {
                                    InventoryGroup = CodeG.Code1
                                }).ToList();
                sl.Sort(new SortGroupList());
            }
        }
        catch (Exception)
        {

        }

        return sl;

    }

    public static List<TypeList> GetTypeList(string InventoryGroup)
    {
        List<TypeList> sl = new List<TypeList>();

        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Types for a group come from the CodeLinksGTs link rows, matched exactly on the
                // group. Because no Inventory rows are read, a linked type is listed even when no
                // item uses it.
                sl = _db.CodeLinksGTs.Where(CodeG => CodeG.InventoryGroup == InventoryGroup)
                                .Select(CodeG => new TypeList
                                {
                                    InventoryType = CodeG.InventoryType
                                }).ToList();
                sl.Sort(new SortTypeList());
            }
        }
        catch (Exception)
        {

        }

        return sl;

    }

    public static List<BrandList> GetBrandList(string InventoryType)
    {
        List<BrandList> sl = new List<BrandList>();

        try
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Brand names are read from CodeLinksTBs.InventoryBrand but returned in
                // BrandList.InventoryCategory. That is the same field the item-based brand lists
                // below fill from Inventory.InventoryCategory, so both kinds of list share one
                // shape.
                sl = _db.CodeLinksTBs.Where(CodeG => CodeG.InventoryType == InventoryType)
                                .Select(CodeG => new BrandList
                                {
                                    InventoryCategory = CodeG.InventoryBrand
                                }).ToList();
                sl.Sort(new SortBrandList());
            }
        }
        catch (Exception)
        {

        }

        return sl;

    }

    public static List<GroupList> GetAllGroups()
    {
        List<GroupList> sl = new List<GroupList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Values are taken from the Inventory rows themselves, skipping null, empty, "n" and
            // "*" entries. Distinct runs in the database. There is no catch, so query errors reach
            // the caller.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryGroup != null && Inv.InventoryGroup != "" && Inv.InventoryGroup != "n" && Inv.InventoryGroup != "*")
                    .Select(Inv => new GroupList { InventoryGroup = Inv.InventoryGroup })
                    .Distinct()
                    .ToList();
        }

        // Sorting runs after the context is disposed, on the list already in memory, so the
        // comparer never touches the database.
        sl.Sort(new SortGroupList());
        return sl;

    }

    public static List<TypeList> GetAllTypes()
    {
        List<TypeList> sl = new List<TypeList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Uses the same placeholder filter as the group list, applied to InventoryType.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*")
                    .Select(Inv => new TypeList { InventoryType = Inv.InventoryType })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortTypeList());
        return sl;

    }

    public static List<TypeList> GetTypesByGroup(string InvGroup)
    {
        List<TypeList> sl = new List<TypeList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // The group match is exact, so only types found on items in that group are offered.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*" && Inv.InventoryGroup == InvGroup)
                    .Select(Inv => new TypeList { InventoryType = Inv.InventoryType })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortTypeList());
        return sl;

    }

    public static List<TypeList> GetTypesByBrand(string InvBrand)
    {
        List<TypeList> sl = new List<TypeList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Brand here means InventoryCategory, so this returns the types carried by items of
            // that brand.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryType != null && Inv.InventoryType != "" && Inv.InventoryType != "n" && Inv.InventoryType != "*" && Inv.InventoryCategory == InvBrand)
                    .Select(Inv => new TypeList { InventoryType = Inv.InventoryType })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortTypeList());
        return sl;

    }

    public static List<BrandList> GetAllBrands()
    {
        List<BrandList> sl = new List<BrandList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Brands are the distinct InventoryCategory values on items, with the same placeholder
            // values skipped.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*")
                    .Select(Inv => new BrandList { InventoryCategory = Inv.InventoryCategory })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortBrandList());
        return sl;

    }

    public static List<BrandList> GetBrandsByGroup(string InvGroup)
    {
        List<BrandList> sl = new List<BrandList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Lists only brands found on items whose group exactly equals InvGroup.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*" && Inv.InventoryGroup == InvGroup)
                    .Select(Inv => new BrandList { InventoryCategory = Inv.InventoryCategory })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortBrandList());
        return sl;

    }

    public static List<BrandList> GetBrandsByType(string InvType)
    {
        List<BrandList> sl = new List<BrandList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Lists only brands found on items whose type exactly equals InvType.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryCategory != null && Inv.InventoryCategory != "" && Inv.InventoryCategory != "n" && Inv.InventoryCategory != "*" && Inv.InventoryType == InvType)
                    .Select(Inv => new BrandList { InventoryCategory = Inv.InventoryCategory })
                    .Distinct()
                    .ToList();
        }

        sl.Sort(new SortBrandList());
        return sl;

    }

    public static List<BrandList> GetBrandsByDivision(string Division)
    {
        List<BrandList> sl = new List<BrandList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Joins each item's InventoryGroup to Codes.Code1 and keeps only code rows of type
            // InventoryGroup whose CodeText matches the division ignoring case. So an item in
            // group G counts for division D when the Codes row for G has CodeText D. If several
            // code rows match one item, the join repeats that item, and Distinct folds the copies
            // away. Unlike the other item-based lists, inactive items are excluded.
            sl = _db.Inventories.Join(
                    _db.Codes, Inv => Inv.InventoryGroup, C => C.Code1, (Inv, C) => new {Inv, C}
                ).Where(
                    InvCode => (((((((InvCode.C.CodeType == "InventoryGroup") && (InvCode.C.CodeText.ToUpper() == Division.ToUpper())) && InvCode.Inv.InventoryCategory != null) && InvCode.Inv.InventoryCategory != "") && InvCode.Inv.InventoryCategory != "n") && InvCode.Inv.InventoryCategory != "*") && InvCode.Inv.Active == true)
                ).Select(
                    InvCode => new BrandList {
                        InventoryCategory = InvCode.Inv.InventoryCategory}
                ).Distinct().ToList();
        }

        sl.Sort(new SortBrandList());
        return sl;

    }

    public static List<CalibreList> GetAllCalibres()
    {
        List<CalibreList> sl = new List<CalibreList>();

        using (MelvinixDataContext _db = new MelvinixDataContext())
        {
            // Calibre values live in InventoryGroupAlt2, which InsertInventoryLine sets to empty.
            // New items therefore stay out of this list until that column is filled.
            sl = _db.Inventories
                    .Where(Inv => Inv.InventoryGroupAlt2 != null && Inv.InventoryGroupAlt2 != "" && Inv.InventoryGroupAlt2 != "n" && Inv.InventoryGroupAlt2 != "*")
                    .Select(Inv => new CalibreList { InventoryGroupAlt2 = Inv.InventoryGroupAlt2 })
                    .Distinct()
                    .OrderBy(x => x.InventoryGroupAlt2)
                    .ToList();
        }
        // The database orders the list through OrderBy, so unlike the other lists no comparer sort
        // follows.
        return sl;
    }

	}
}
