/*
 * Builds report and selection lists from inventory data. GetCalibreList returns sorted distinct
 * active calibre codes, and the two stock-adjust methods return items of one group or one brand
 * with a given Discontinued flag, projected in SQL into rptStockAdjust and ordered by ItemCode.
 * Each method opens and disposes its own MelvinixDataContext, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldaRia;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {







        /// <summary>
        /// Each entry has only Calibre set; Distinct runs in SQL on that value, so a code listed
        /// twice collapses to one entry, and no active code gives an empty list.
        /// </summary>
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



        /// <summary>
        /// Discontinued is matched exactly, so active and discontinued items of a group come from
        /// separate calls. Cost is LastReceivedCost, Qty is OnHandQty and ConsQty is ConsOHQty.
        /// </summary>
        public static List<rptStockAdjust> GetStockAdjListInvGroup(String InvGroup, Boolean Discontinued)
        {
            List<rptStockAdjust> list = new List<rptStockAdjust>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ToList runs the query before the using block disposes the context, so the
                // returned list holds plain projected objects no longer tied to it.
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
        /// <summary>
        /// Same query as GetStockAdjListInvGroup, but InvBrand is matched against
        /// InventoryCategory.
        /// </summary>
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

    }
}
