/*
 * Provides two single-query inventory reads, each on its own short-lived MelvinixDataContext: a
 * scan lookup that resolves a barcode to a part number through the Barcode column alone, and a
 * read of an item's NotTally flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {

        /// <summary>
        /// Checks only the inventory Barcode column, with no part-number, alt-number or alias
        /// fallback.
        /// </summary>
        private static ItemLookup TryLookupBarcodeOnly(string barcode)
        {
            ItemLookup ReturnValue = new ItemLookup();
            string itemCode = "";
            string aliasItem = "NA";
            bool ItemFound = false; bool FromBarcode = false; bool IsAlias = false;
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // If several items share the barcode, FirstOrDefault returns one of them; with no
                // match itemCode becomes null.
                itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.Barcode == barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault(); // try inventory

                if (itemCode != null)
                {
                    ItemFound = true;
                    FromBarcode = true;
                }
            }

            // ItemFound and FromBarcode are true together only on a match; IsAlias stays false and
            // AliasItemCode stays NA in every case.
            ReturnValue.ItemCode = itemCode;
            ReturnValue.AliasItemCode = aliasItem;
            ReturnValue.ItemFound = ItemFound;
            ReturnValue.FromBarcode = FromBarcode;
            ReturnValue.IsAlias = IsAlias;

            return ReturnValue;
        }
        public static bool GetInventoryNotTally(string ItemCode)
        {
            bool iValue = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // A null NotTally, or a missing item, converts to false.
                    iValue = Convert.ToBoolean(DC.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.NotTally).FirstOrDefault());
                }
            }
            catch (Exception) { }
            // A database error is swallowed by the empty catch, so it also reads as false.
            return iValue;
        }
    }

}
