/*
 * Looks up the code text stored for an inventory group in the Codes table, matching the group code
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {





        public static string GetDivisionForGroup(string Group)
        {
            // "*" survives only if the query throws; no matching row gives null through
            // FirstOrDefault.
            string Division = "*";
            try
            {
                using (MelvinixDataContext _dataContext = new MelvinixDataContext())
                {
                    // Both sides are upper-cased so "abc" matches a stored "ABC"; if several rows
                    // match, the first one returned wins.
                    Division = (from CodeG in _dataContext.Codes where CodeG.CodeType == "InventoryGroup" && CodeG.Code1.ToUpper() == Group.ToUpper() select CodeG.CodeText).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return Division;
        }











    }

}
