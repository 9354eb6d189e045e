/*
 * Lists warehouses linked to a code value by joining code entries to warehouses on their short
 * names. Each of the three methods opens its own context, filters Codes by Code1 against its
 * argument, and returns the matches sorted by code text. Each result carries the warehouse's
 * account number as the branch code. The three queries are the same apart from the parameter name,
 * so a group, type or brand value is looked up in the same column. Exceptions are rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;


namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {


        public static List<GroupWarehouse> GetGroupWarehouseList(string Group)
        {
            try
            {
                using (MelvinixDataContext c = new MelvinixDataContext())
                {
                    var Warehouses = new List<GroupWarehouse>
                            {

                            };
                    // The warehouses come from code entries whose Code1 matches Group, joined to
                    // WareHouses by short name. A code entry with no matching warehouse is
                    // dropped. Nothing removes duplicates, so two code entries with the same text
                    // give two rows.
                    Warehouses = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Group.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 // Warehouse keeps the code text as stored, untrimmed and in its
                                 // original case, while the join and filter compare trimmed,
                                 // upper-cased text. For example, code text ' main ' matches short
                                 // name 'MAIN' and is returned as ' main '.
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    // ToList runs the query before the context is disposed, so the returned list
                    // can be used after the using block ends.
                    return Warehouses;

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
                    var Warehouses = new List<GroupWarehouse>
                            {

                            };
                    // The same query as the group list, filtered on Code1. With no matches the
                    // result is an empty list, not null.
                    Warehouses = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Type.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    return Warehouses;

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
                    var Warehouses = new List<GroupWarehouse>
                            {

                            };
                    // Trim and ToUpper on both sides make the match ignore surrounding spaces and
                    // letter case. For example, Brand 'b1 ' matches a Code1 of 'B1'.
                    Warehouses = (from C in c.Codes
                             join W in c.WareHouses on C.CodeText.Trim().ToUpper() equals W.WarehouseShortName.Trim().ToUpper()
                             where C.Code1.Trim().ToUpper() == Brand.Trim().ToUpper()
                             select new GroupWarehouse
                             {
                                 Warehouse = C.CodeText,
                                 BranchCode = W.AccountNumber,
                             }).OrderBy(x => x.Warehouse).ToList<GroupWarehouse>();

                    return Warehouses;

                }

            }
            catch (Exception)
            {
                // A bare throw passes on the original exception unchanged.
                throw;
            }

        }

    }
}
