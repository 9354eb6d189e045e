/*
 * Reads and writes inventory code data through a fresh data context per call. Three lookups list
 * the groups, types and brands still missing from the codes table and store the latest result in
 * the shared CodesList, and one method adds a group code. The warehouse methods read part-number
 * and warehouse-text pairs, then pass each pair to separate update methods that rewrite warehouse
 * columns with parameterised SQL. Each update opens its own context, and most methods end silently
 * on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
       
        


        //FixedAsset Query Statements


        /// <summary>
        /// CodesList is a shared static list. Each call builds and returns its own new list, and
        /// CodesList is set to it as well. If the query fails, an empty list is returned.
        /// </summary>
        public static List<NotInCodeList> GetGroupsNotInCodes()
        {
            List<NotInCodeList> Result = new List<NotInCodeList>();
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Result = (from CList in dc.InventoryGroupsNotInCodes
                                     select new NotInCodeList
                                     {
                                         CodeText = CList.InventoryGroup
                                     }).ToList();
                    // CodesList is set only after ToList succeeds, so a failed query leaves it
                    // holding whatever an earlier call stored.
                    CodesList = Result;
                }
            }
            catch (Exception er) { }
            return Result;
        }
        /// <summary>
        /// Shares CodesList with the group and brand variants; each call returns its own new list.
        /// </summary>
        public static List<NotInCodeList> GetTypesNotInCodes()
        {
            List<NotInCodeList> Result = new List<NotInCodeList>();
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Result = (from CList in dc.InventoryTypesNotInCodes
                                 select new NotInCodeList
                                 {
                                     CodeText = CList.InventoryType
                                 }).ToList();
                    // Whichever of the three lookups ran last decides what CodesList holds.
                    CodesList = Result;
                }
            }
            catch (Exception er) { }
            return Result;
        }
        public static List<NotInCodeList> GetBrandsNotInCodes()
        {
            List<NotInCodeList> Result = new List<NotInCodeList>();
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    Result = (from CList in dc.InventoryBrandsNotInCodes
                                 select new NotInCodeList
                                 {
                                     CodeText = CList.InventoryCategory
                                 }).ToList();
                    // The brand view's InventoryCategory column is what becomes CodeText here.
                    CodesList = Result;
                }
            }
            catch (Exception er) { }
            return Result;
        }
        /// <summary>
        /// The new row gets type "InventoryGroup", CodeValue in Code1 and Warehouse in CodeText,
        /// and is marked active with "0" in all three CodeNo fields. SubmitChanges runs inside the
        /// try, so a failed insert leaves no trace for the caller.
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
        /// There is no try block, so database errors reach the caller.
        /// </summary>
        public static string GetItemCodeForGroup(string Group)
        {
            string Code = "";
            using (var dc = new MelvinixDataContext())
            {
                // FirstOrDefault on a string projection gives null when no inventory row has this
                // group, so the initial "" is replaced by null rather than kept. Without an order
                // clause, which matching part number comes back is up to the database.
                Code =
                  (from ItemWHS in dc.Inventories
                   where ItemWHS.InventoryGroup == Group
                   select ItemWHS.PartNumber).FirstOrDefault();
            }
            return Code;
        }
        
        
        public static void GetInventoryCodesWareHouse()
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    // Rows whose PartNumber equals the empty string are skipped.
                    List<InventoryCodesWH> LWHS = 
                        dc.InventoryCodesWHs.Where(x=> x.PartNumber != string.Empty).ToList();
                    
                    // Each pair is handled by its own call. The update methods shown in this class
                    // catch their own errors, so one failed row does not stop the loop.
                    foreach (InventoryCodesWH WH in LWHS)
                    {
                        string ItemCode = WH.PartNumber;
                        string NewWH    = WH.CodeText;
                        
                        UpdateInvoiceLineWareHouse(ItemCode, NewWH);
                    }
                }
            }
            catch (Exception Er) { }
        }
        /// <summary>
        /// Only code rows whose CodeText matches NewWH are loaded. If none match, the loop never
        /// runs and the header tables are not touched either.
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
                        string ItemCode = WH.PartNumber;
                        // NewWH2 is the text stored on the row that the database matched against
                        // NewWH, and it is used for the line-level updates.
                        string NewWH2 = WH.CodeText;

                        // Both header updates depend only on NewWH and CurrentWH, so the same
                        // statement runs again for every matching row.
                        UpdateInvoiceHeaderWareHouse(NewWH, CurrentWH);
                        UpdateInvoiceLineWareHouse(ItemCode, NewWH2);
                        UpdateCCVLineWareHouse(ItemCode, NewWH2);
                        // This call is the only one in the loop that gets the item code together
                        // with both warehouse names.
                        UpdateInvWareHouseWH(ItemCode, NewWH, CurrentWH);
                        UpdateGRVHeaderWareHouse(NewWH, CurrentWH);
                        UpdateGRVLineWareHouse(ItemCode, NewWH2);
                        UpdateInventoryTransactionWareHouse(ItemCode, NewWH2);
                    }
                }
            }
            catch (Exception Er) { }
        }

        public static void UpdateInvoiceHeaderWareHouse(string NewWH, string CurrentWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    // A single space is appended to NewWH before it is stored. Every header row
                    // whose Warehouse equals CurrentWH is changed, whatever items it holds.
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
                    // Every CCV line for this part number gets the warehouse plus a trailing
                    // space, whatever warehouse it had before.
                    dc.ExecuteCommand("UPDATE CCVLine " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }
        public static void UpdateGRVHeaderWareHouse(string NewWH, string CurrentWH)
        {
            try
            {
                using (var dc = new MelvinixDataContext())
                {
                    // This works like the invoice header update, but on the WarehouseShortName
                    // column.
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
                    // As with the CCV lines, all GRV lines for the part are rewritten, with a
                    // trailing space on the warehouse.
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
                    // All transaction rows for the part number take the new warehouse, including
                    // older ones. A part with no transaction rows changes nothing and raises no
                    // error.
                    dc.ExecuteCommand("UPDATE InventoryTransaction " +
                        "SET Warehouse = {0} " +
                        "WHERE PartNumber = {1}", Warehouse + " ", ItemCode);
                }
            }
            catch (Exception Er) { }
        }


    }
}
