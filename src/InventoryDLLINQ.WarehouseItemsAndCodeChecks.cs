/*
 * Reads and updates stock data through a LINQ to SQL data context, opening a new
 * MelvinixDataContext in each method and disposing it before the method returns, so no connection
 * or tracked entity is shared between calls. The two listing overloads build separate filter
 * predicates for warehouse rows and for item rows, join them on PartNumber, drop deleted items and
 * return the rows sorted by item code. The code checks either query Inventory through LINQ or run
 * one raw SQL statement over items and aliases together. The warehouse rename runs a fixed
 * sequence of parameterized UPDATE statements, one per table and column, each sent to the database
 * separately.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Transactions;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        public class InventoryS
        {
            public string Description { get; set; }
            public string Barcode { get; set; }
            public string InventoryType { get; set; }
            public bool NotTally { get; set; }
            public bool IsWholesale { get; set; }
            public bool IsAlias { get; set; }
        }

        /// <summary>
        /// Static, so a single list is shared by every caller in the process and keeps its contents
        /// between calls until something clears it.
        /// </summary>
        public static List<ItemWarehouses> ItemWH = new List<ItemWarehouses>();
        public class ItemWarehouses
        {
            public string ItemCode { get; set; }
            public string Warehouse { get; set; }
            public double OHQty { get; set; }
            public bool Use { get; set; }
        }



        public partial class InventoryData
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }
            public double StandardCost { get; set; }
            public double LastReceivedCost { get; set; }
            public double UnitPrice { get; set; }
            public double WholesalePrice { get; set; }
        }

        /// <summary>
        /// The value "*" or "" for Division or Filter means no restriction on that side.
        /// Comparisons upper-case and trim both sides, so " main " matches a warehouse stored as
        /// "MAIN". The query is only composed here; ToList sends one joined, ordered SELECT while
        /// the context is still open, before the using block disposes it.
        /// </summary>
        public static List<InvWarehouseItem> GetInventoryWarehouseItemList(string Division, FilterType FT, string Filter)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Both predicates start as always-true, so each And only narrows them. With no
                    // filters given, every warehouse row and every item takes part in the join.
                    var pInv = PredicateBuilder.True<Inventory>();
                    var pInvWH = PredicateBuilder.True<InventoryWarehouse>();

                    // Only the exact strings "*" and "" skip the filter. Any other value adds a
                    // condition: " " trims to "" and then matches only warehouses whose trimmed
                    // name is blank.
                    if (Division != "*" && Division != "")
                    {
                        pInvWH = pInvWH.And(I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());
                    }

                    // Only one item column is filtered, chosen by FT. For example, FT = Brand with
                    // Filter "acme" compares upper-cased, trimmed InventoryCategory against
                    // "ACME". Any other FilterType value leaves items unfiltered.
                    switch (FT)
                    {
                        case FilterType.Group:
                            if (Filter != "*" && Filter != "")
                            {
                                pInv = pInv.And(I => I.InventoryGroup.ToUpper().Trim() == Filter.ToUpper().Trim());
                            }
                            break;
                        case FilterType.Type:
                            if (Filter != "*" && Filter != "")
                            {
                                pInv = pInv.And(I => I.InventoryType.ToUpper().Trim() == Filter.ToUpper().Trim());
                            }
                            break;
                        case FilterType.Brand:
                            if (Filter != "*" && Filter != "")
                            {
                                pInv = pInv.And(I => I.InventoryCategory.ToUpper().Trim() == Filter.ToUpper().Trim());
                            }
                            break;
                    }

                    var qInvWH = dc.InventoryWarehouses.Where(pInvWH);
                    var qInv = dc.Inventories.Where(pInv);

                    // This is an inner join, so a warehouse row with no matching Inventory row, or
                    // an item with no warehouse row, is left out. Each result is one item in one
                    // warehouse: an item held in three warehouses gives three rows.
                    var Data = qInvWH.Join(qInv, InvWH => InvWH.PartNumber, Inv => Inv.PartNumber, (InvWH, Inv) => new { InvWH, Inv })
                                     .Where(x => x.Inv.Deleted == false)
                                     .Select(x => new InvWarehouseItem()
                                     {
                                         ItemCode = x.Inv.PartNumber,
                                         Warehouse = x.InvWH.WareHouse,
                                         Description = x.Inv.Description,
                                         OnHandQty = (double)x.InvWH.OnHandQty,
                                         ConsOnHandQty = x.InvWH.ConsOHQty
                                     });
                    // Sorting is by ItemCode only, so the rows of one item across several
                    // warehouses come back in no set order among themselves.
                    return Data.OrderBy(x => x.ItemCode).ToList();

                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so any database or query error
                // reaches the caller unchanged.
                throw;
            }

        }

        /// <summary>
        /// Runs the same query as the FilterType overload with the item filter fixed to Group:
        /// Filter is always compared with InventoryGroup.
        /// </summary>
        public static List<InvWarehouseItem> GetInventoryWarehouseItemList(string Division, string Filter)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var pInv = PredicateBuilder.True<Inventory>();
                    var pInvWH = PredicateBuilder.True<InventoryWarehouse>();

                    if (Division != "*" && Division != "")
                    {
                        pInvWH = pInvWH.And(I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());
                    }
                    if (Filter != "*" && Filter != "")
                    {
                        pInv = pInv.And(I => I.InventoryGroup.ToUpper().Trim() == Filter.ToUpper().Trim());
                    }

                    var qInvWH = dc.InventoryWarehouses.Where(pInvWH);
                    var qInv = dc.Inventories.Where(pInv);

                    var Data = qInvWH.Join(qInv, InvWH => InvWH.PartNumber, Inv => Inv.PartNumber, (InvWH, Inv) => new { InvWH, Inv })
                                     .Where(x => x.Inv.Deleted == false)
                                     .Select(x => new InvWarehouseItem()
                                     {
                                         ItemCode = x.Inv.PartNumber,
                                         Warehouse = x.InvWH.WareHouse,
                                         Description = x.Inv.Description,
                                         OnHandQty = (double)x.InvWH.OnHandQty,
                                         ConsOnHandQty = x.InvWH.ConsOHQty
                                     });

                    return Data.OrderBy(x => x.ItemCode).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Static, like ItemWH, so one instance is shared process-wide.
        /// </summary>
        public static List<NotInCodeList> CodesList = new List<NotInCodeList>();

        /// <summary>
        /// Takes InternalCostVariance from whichever InventoryParameters row the database returns
        /// first, since the query has no ordering. If the table is empty, FirstOrDefault yields
        /// false for the bool.
        /// </summary>
        public static bool IsInvVarCostEnabled()
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                return (from InvP in dc.InventoryParameters
                            select InvP.InternalCostVariance).FirstOrDefault();
            }
        }

        /// <summary>
        /// Checks whether a candidate item code or barcode is already in use, system-wide.
        /// Scans Item Codes (Inventory.PartNumber), Barcodes (Inventory.Barcode), alias
        /// Codes (InventoryAlias.Alias) and alias Barcodes (InventoryAlias.AliasBarcode).
        /// Blanks ignored, all comparisons trimmed and upper-cased.
        /// </summary>
        /// <param name="Code">The candidate item code / barcode to test.</param>
        /// <param name="ExceptItemCode">The owner item's current PartNumber ("" for a
        /// brand-new item) -- its own code and barcode are not duplicates.</param>
        /// <param name="ExceptAliasId">The alias's own InventoryAlias.ID (0 when not
        /// editing an alias) -- its own Alias/AliasBarcode is not a duplicate.</param>
        /// <returns>A human-readable description of what the candidate collides with
        /// (e.g. "the item code of item 10123", "the alias barcode of item 10123"), or
        /// null if the code is unused.</returns>
        public static string FindCodeInUse(string Code, string ExceptItemCode = "", int ExceptAliasId = 0)
        {
            // A null Code is treated as empty. A blank or whitespace-only candidate returns null
            // ("not in use") without querying the database.
            string sCode = (Code ?? "").Trim().ToUpper();
            if (sCode.Length == 0) return null;
            // The exception is normalized the same way as the column in the SQL, so " x1 "
            // excludes the item stored as "X1". With "" no item is excluded unless its PartNumber
            // is blank.
            string sExceptItem = (ExceptItemCode ?? "").Trim().ToUpper();
            // ExecuteQuery sends the {0}..{2} arguments as SQL parameters rather than splicing
            // them into the text. A NULL Barcode, Alias or AliasBarcode never equals the
            // candidate, because a comparison with NULL in SQL is never true.
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // One row comes back: the colliding code's kind + the owning item code,
                // preferring an item code / barcode over an alias. Args: 0 candidate,
                // 1 owner-item exception, 2 alias-ID exception.
                var q = dc.ExecuteQuery<CodeUse>(@"
SELECT TOP 1 Kind, Owner FROM (
    SELECT 1 AS Ord, 'item code' AS Kind, PartNumber AS Owner FROM Inventory
        WHERE UPPER(LTRIM(RTRIM(PartNumber))) = {0} AND UPPER(LTRIM(RTRIM(PartNumber))) <> {1}
    UNION ALL
    SELECT 2, 'barcode', PartNumber FROM Inventory
        WHERE UPPER(LTRIM(RTRIM(Barcode))) = {0} AND UPPER(LTRIM(RTRIM(PartNumber))) <> {1}
    UNION ALL
    SELECT 3, 'alias code', Itemcode FROM InventoryAlias
        WHERE UPPER(LTRIM(RTRIM(Alias))) = {0} AND ID <> {2}
    UNION ALL
    SELECT 4, 'alias barcode', Itemcode FROM InventoryAlias
        WHERE UPPER(LTRIM(RTRIM(AliasBarcode))) = {0} AND ID <> {2}
) x ORDER BY Ord",
                    sCode, sExceptItem, ExceptAliasId).FirstOrDefault();
                // Example: the candidate " ab12 " becomes "AB12". If item X1 has barcode "ab12"
                // and an alias of item Y2 has Alias "AB12", the barcode row (Ord 2) sorts before
                // the alias row (Ord 3). The result is "the barcode of item X1". When no table
                // matches, the method returns null.
                if (q == null) return null;
                // The owning code is trimmed only for display. A null Owner yields a message
                // ending in "of item ".
                string sOwner = (q.Owner ?? "").Trim();
                return q.Kind == "item code" ? "the item code of item " + sOwner
                                             : "the " + q.Kind + " of item " + sOwner;
            }
        }

        /// <summary>
        /// Returns true when any Inventory row's PartNumber matches ItemCode, or any row's Barcode
        /// matches Barcode, with both sides trimmed and upper-cased. Unlike FindCodeInUse, it looks
        /// only at Inventory, not at aliases, and excludes no item. A null Barcode is not looked up,
        /// and any exception is passed on to the caller.
        /// </summary>
        public static bool CheckForInventoryDuplicate(string ItemCode, string Barcode)
        {
            bool HasDuplicate = false;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Both lookups run as two separate queries, even when the first already
                    // finds a match, but the barcode lookup is skipped when Barcode is null.
                    // Example: ItemCode "abc" matches a stored PartNumber "ABC ",
                    // so ItemCodeFound is true.
                    bool ItemCodeFound = (dc.Inventories.Where(I => I.PartNumber.Trim().ToUpper() == ItemCode.Trim().ToUpper()).FirstOrDefault() != null);
                    bool BarcodeFound = Barcode != null && (dc.Inventories.Where(I => I.Barcode.Trim().ToUpper() == Barcode.Trim().ToUpper()).FirstOrDefault() != null);

                    if (ItemCodeFound || BarcodeFound)
                    {
                        HasDuplicate = true; //has duplicate
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }


            return HasDuplicate;
        }

        /// <summary>
        /// Every listed column whose value equals the trimmed CurrentWH (trailing blanks ignored)
        /// is rewritten; any %, _ or [ inside CurrentWH is matched literally. A blank CurrentWH
        /// renames nothing. Statements run one by one in the listed order inside one transaction,
        /// and any exception is passed on to the caller with nothing committed.
        /// </summary>
        public static void UpdateWareHouseName(string NewWH, string CurrentWH)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Each stored name gets one trailing space appended, so "NORTH" is written as
                    // "NORTH ". Pattern is built once and reused by every statement that follows.
                    string NewValue = NewWH + " ";
                    string Pattern = (CurrentWH ?? "").Trim();
                    if (Pattern.Length == 0) return;

                    dc.Connection.Open();
                    dc.Transaction = dc.Connection.BeginTransaction();

                    // Each ExecuteCommand call sends NewValue and Pattern as parameters {0} and
                    // {1}; all of them take effect together at the commit below.
                    string SqlStr = "UPDATE InventoryWarehouse SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CCVLine SET WareHouse = {0} WHERE WareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CCVSerials SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // Codes.CodeText is matched with the same pattern, so any code text that
                    // equals CurrentWH is replaced by the new warehouse name.
                    SqlStr = "UPDATE Codes SET CodeText = {0} WHERE CodeText = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE Consignments SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditExchangeCreditLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditExchangeHeader SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditExchangeInvoiceLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditNoteHeader SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditNoteLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE CreditNoteSerials SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // Divisions keeps a default warehouse per row, and it is renamed like any
                    // other warehouse column.
                    SqlStr = "UPDATE Divisions SET DefaultWareHouse = {0} WHERE DefaultWareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE GRVHeader SET WarehouseShortName = {0} WHERE WarehouseShortName = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE GRVLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE IBTHeader SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE IBTSerials SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventoryAliasWarehouse SET WareHouse = {0} WHERE WareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventoryAssemblies SET WareHouse = {0} WHERE WareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventorySerialNumber SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventorySerialTransfer SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventoryTransaction SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InventoryWarehouse SET WareHouse = {0} WHERE WareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InvoiceHeader SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InvoiceLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE InvoiceSerials SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // IWTHeader holds two warehouse columns, so it takes two statements: this one
                    // renames the source, and the next renames the destination.
                    SqlStr = "UPDATE IWTHeader SET WarehouseFrom = {0} WHERE WarehouseFrom = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE IWTHeader SET WarehouseTo = {0} WHERE WarehouseTo = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // Only the WarehouseFrom column of IWTLine is updated here.
                    SqlStr = "UPDATE IWTLine SET WarehouseFrom = {0} WHERE WarehouseFrom = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE JobCard SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE OrderHeader SET WarehouseShortName = {0} WHERE WarehouseShortName = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE OrderLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE QuoteHeader SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE QuoteLine SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE SerialTransaction SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE StockListFull SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE StockListInfo SET ListWarehouse = {0} WHERE ListWarehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE StockTake SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE SupplierDebitNoteLines SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE SupplierInvoiceLines SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE TransferRequestLines SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE TransfersIBTLines SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE TransfersIBTSerialNumbers SET Warehouse = {0} WHERE Warehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // TransferStockInTransit likewise gets two statements, one for the requesting
                    // warehouse and one for the supplying warehouse.
                    SqlStr = "UPDATE TransferStockInTransit SET RequestingWareHouse = {0} WHERE RequestingWareHouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE TransferStockInTransit SET SupplyingWarehouse = {0} WHERE SupplyingWarehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE UserWarehouses SET WarehouseShortName = {0} WHERE WarehouseShortName = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    // Unlike the other tables, UsersNew receives NewWH without the appended
                    // trailing space.
                    SqlStr = "UPDATE dbo.UsersNew SET DefaultWarehouse = {0} WHERE DefaultWarehouse = {1}";
                    dc.ExecuteCommand(SqlStr, NewWH, Pattern);

                    // The WareHouse table is updated last. Both its short name and its full name
                    // are set to the same NewValue whenever each one matches CurrentWH.
                    SqlStr = "UPDATE WareHouse SET WarehouseShortName = {0} WHERE WarehouseShortName = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    SqlStr = "UPDATE WareHouse SET WarehouseName = {0} WHERE WarehouseName = {1}";
                    dc.ExecuteCommand(SqlStr, NewValue, Pattern);

                    dc.Transaction.Commit();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
