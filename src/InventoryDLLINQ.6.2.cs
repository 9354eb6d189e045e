using MelvinixData;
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
        /// Returns true when the database cannot be queried, so an error is treated as "type
        /// exists". The comparison ignores case and surrounding spaces.
        /// </summary>
        public static bool IsTypeInCodes(string Type)
        {
            bool iValue = true;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    iValue = DC.Codes.Where(C => C.CodeType == "InventoryType" && C.Code1.Trim().ToUpper() == Type.Trim().ToUpper()).FirstOrDefault() != null;
                }
            }
            catch (Exception) { }
            return iValue;
        }

        /// <summary>
        /// Adds a new item with fixed defaults for every column not taken from Inv. Any exception,
        /// including a duplicate part number, is swallowed, so the caller gets no signal that the
        /// insert failed.
        /// </summary>
        public static void InsertInventoryLineCustom(InventoryData Inv)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Inventory I = new Inventory();
                    I.PartNumber = Inv.ItemCode;
                    I.Description = Inv.Description;
                    I.Barcode = Inv.Barcode;
                    I.InventoryGroup = Inv.InventoryGroup;
                    I.OnOrderQty = 0;
                    I.OnHandQty = Inv.OnHandQty;
                    I.ReOrderPoint = 0;
                    I.ReOrderQty = 0;
                    I.StandardCost = Convert.ToDouble(Inv.StandardCost);
                    I.UnitPrice = Convert.ToDouble(Inv.UnitPrice);
                    I.LastReceivedDate = DateTime.Now;
                    I.LastSellingDate = DateTime.Now;
                    I.Location = Inv.Location;
                    I.Active = true;
                    I.Supplier = "0";
                    I.NonStockItem = false;
                    I.LastReceivedCost = Convert.ToDouble(Inv.LastReceivedCost);
                    I.SpecialPrice = 0;
                    // The special-price window is set entirely in the past, from 32 to 31 days
                    // ago, so a new item starts with no active special price.
                    I.SpecialPriceFromDate = DateTime.Now.AddDays(-32);
                    I.SpecialPriceToDate = DateTime.Now.AddDays(-31);
                    I.Notes = "";
                    I.LabourItem = false;
                    I.Alert = false;
                    I.InventoryType = Inv.InventoryType;
                    I.InventoryCategory = Inv.InventoryCategory;
                    I.Serialised = false;
                    I.Standard = false;
                    I.Category = false;
                    I.LotSize = false;
                    I.Quantity = false;
                    I.SetAmt = false;
                    I.Markup = false;
                    I.InventoryGroupAlt2 = "";
                    I.InventoryGroupAlt3 = "";
                    I.AccountCode = "";
                    I.AltCode = "";
                    I.Unit = "ea";
                    I.Cloth = "";
                    I.Sise = Inv.Size;
                    I.Colour = "";
                    I.CoreItem = true;
                    I.BarcodeImage = null;
                    I.PrintPrice = true;
                    I.WholesalePrice = 0;
                    I.Clearance = false;
                    I.Picture = null;
                    I.Imported = false;
                    I.InternationalCost = 0;
                    I.ImportDutyPercentage = 0;
                    I.BOM = false;
                    I.Metal = false;
                    I.Wood = false;
                    I.Other = false;
                    I.TransportCostPerc = 0;
                    I.Specifications = "";
                    I.LabourTime = 0;
                    I.Thumbnail = null;
                    I.IsWholesale = false;
                    I.MarkUpPerc = 0;
                    I.Counted = 0;
                    I.Deleted = false;
                    I.PublishWeb = false;
                    I.WebPrice = 0;
                    I.WebUploaded = false;
                    I.WebActive = false;
                    I.LastWebOHQty = 0;
                    I.DateFromWeb = DateTime.Now;
                    I.DateFromInv = DateTime.Now;
                    I.Discontinued = false;
                    I.CommissionPerc = 0;
                    I.PayComm = 0;
                    I.CommissionDateFrom = DateTime.Now;
                    I.CommissionDateTo = DateTime.Now;
                    I.NotTally = false;
                    I.ConsOHQty = 0;
                    I.ConsOOQty = 0;
                    I.TaxType = "VAT";
                    I.Units = Inv.Units;
                    I.FAAction = "NA";
                    I.FACalibreCode = 0;
                    I.FAModel = "NA";
                    I.FAType = "NA";
                    I.LastActionDate = DateTime.Now;
                    I.MasterAction = false;
                    // This overwrites the earlier WholesalePrice of 0 with the value truncated to
                    // an int.
                    I.WholesalePrice = Convert.ToInt32(Inv.WholesalePrice);
                    I.Units = Inv.Units;
                    I.LastActionDate = DateTime.Now;
                    I.MasterAction = false;
                    I.BarcodeChanged = false;
                    I.SellingChanged = false;
                    I.ItemcodeChanged = false;
                    I.ItemcodeFrom = "";

                    DC.Inventories.InsertOnSubmit(I);
                    DC.SubmitChanges();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds one warehouse row for the item. The inventory row is written separately by
        /// InsertInventoryLineCustom, and failures here are swallowed.
        /// </summary>
        public static void InsertInventoryWarehouseLineCustom(InventoryData Inv, string Warehouse)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    InventoryWarehouse I = new InventoryWarehouse();
                    I.PartNumber = Inv.ItemCode;
                    I.WareHouse = Warehouse;
                    I.OnHandQty = Inv.OnHandQty;
                    I.OnOrderQty = 0;
                    I.ConsOHQty = Inv.ConsOnHandQty;
                    I.LastReceivedCost = Convert.ToDouble(Inv.LastReceivedCost);
                    I.Location = Inv.Location;
                    I.Active = 1;

                    DC.InventoryWarehouses.InsertOnSubmit(I);
                    DC.SubmitChanges();
                }
            }
            catch (Exception) { }
        }
        public static void UpdateInventoryCustom(InventoryData Inv, string[] SelectedUpdates, string Division)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Inventory I = new Inventory();
                    // FirstOrDefault gives null for an unknown item code, so the next line throws.
                    // The catch below then ends the call without saving anything.
                    I = DC.Inventories.Where(x => x.PartNumber == Inv.ItemCode).FirstOrDefault();

                    I.Description = SelectedUpdates.Contains("Description") ? Inv.Description : I.Description;
                    I.Barcode = SelectedUpdates.Contains("Barcode") ? Inv.Barcode : I.Barcode;
                    I.InventoryGroup = SelectedUpdates.Contains("Group") ? Inv.InventoryGroup : I.InventoryGroup;
                    I.OnHandQty = SelectedUpdates.Contains("OH Qty") ? (double?)Inv.OnHandQty : I.OnHandQty;
                    // The standard cost is driven by the "Last Received Cost" selection, not a
                    // selection of its own. When average costing is enabled, the stored standard
                    // cost is kept.
                    I.StandardCost = SelectedUpdates.Contains("Last Received Cost") ? Parameters.EnableAverageCost() ? I.StandardCost : (double?)Convert.ToDouble(Inv.StandardCost) : I.StandardCost;
                    I.UnitPrice = SelectedUpdates.Contains("Unit Price") ? (double?)Convert.ToDouble(Inv.UnitPrice) : I.UnitPrice;
                    I.LastReceivedCost = SelectedUpdates.Contains("Last Received Cost") ? (double?)Convert.ToDouble(Inv.LastReceivedCost) : I.LastReceivedCost;
                    I.InventoryType = SelectedUpdates.Contains("Type") ? Inv.InventoryType : I.InventoryType;
                    I.InventoryCategory = SelectedUpdates.Contains("Brand") ? Inv.InventoryCategory : I.InventoryCategory;
                    I.Sise = SelectedUpdates.Contains("Size") ? Inv.Size : I.Sise;
                    I.Units = SelectedUpdates.Contains("Units") ? Inv.Units : I.Units;
                    I.LastActionDate = DateTime.Now;
                    // The wholesale price follows the "Unit Price" selection and is truncated to
                    // an int column. Convert.ToInt32 rounds half to even, so 12.5 becomes 12.
                    I.WholesalePrice = SelectedUpdates.Contains("Unit Price") ? (int?)Convert.ToInt32(Inv.WholesalePrice) : I.WholesalePrice;

                    // The warehouse row is written only after the inventory row is saved. A
                    // failure in the raw update below leaves the inventory change in place.
                    DC.SubmitChanges();

                    // Only the warehouse row whose WareHouse equals Division gets the new on-hand
                    // quantity. Other warehouse rows for the item are left as they are.
                    if (SelectedUpdates.Contains("OH Qty"))
                        DC.ExecuteCommand("UPDATE InventoryWarehouse SET OnHandQty = {0} WHERE PartNumber = {1} AND WareHouse = {2}", Inv.OnHandQty, Inv.ItemCode, Division);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Resolves a scanned value to an item code. The value is tried as given first, then, when
        /// it is all digits, with leading zeros added one at a time up to 14 characters. For
        /// example "12345678" is retried as "012345678", "0012345678" and so on to
        /// "00000012345678", stopping at the first hit. Digit strings of 14 or more characters get
        /// only the first try. When nothing matches, the result of the last attempt is returned.
        /// </summary>
        public static ItemLookup GetItemCode(string _Barcode)
        {
            ItemLookup Lookup = null;
            Lookup = TryLookup(_Barcode);
            if (Lookup.ItemFound)
                return Lookup;

            //check if barcode ean 13 and 14
            if (_Barcode.All(char.IsDigit))
            {
                string BarcodeFormated = _Barcode;
                while (BarcodeFormated.Length < 14)
                {
                    BarcodeFormated = "0" + BarcodeFormated;

                    Lookup = TryLookup(BarcodeFormated);
                    if (Lookup.ItemFound)
                        return Lookup;
                }
            }

            return Lookup;
        }
        /// <summary>
        /// Checks only the inventory Barcode column, with no part-number, alt-number or alias
        /// fallback.
        /// </summary>
        private static ItemLookup TryLookupO(string barcode)
        {
            ItemLookup ReturnValue = new ItemLookup();
            string itemCode = "";
            string aliasItem = "NA";
            bool ItemFound = false; bool FromBarcode = false; bool IsAlias = false;
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.Barcode == barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault(); // try inventory

                if (itemCode != null)
                {
                    ItemFound = true;
                    FromBarcode = true;
                }
            }

            ReturnValue.ItemCode = itemCode;
            ReturnValue.AliasItemCode = aliasItem;
            ReturnValue.ItemFound = ItemFound;
            ReturnValue.FromBarcode = FromBarcode;
            ReturnValue.IsAlias = IsAlias;

            return ReturnValue;
        }
        /// <summary>
        /// Searches in a fixed order and returns the first hit: inventory barcode, inventory part
        /// number, alt barcode, alt part number, alias barcode, then alias name. Reordering these
        /// steps changes which item wins when a value matches in more than one table. When nothing
        /// is found, ItemCode is null and AliasItemCode stays "NA".
        /// </summary>
        public static ItemLookup TryLookup(string _Barcode)
        {
            ItemLookup ReturnValue = new ItemLookup();
            string itemCode = "";
            string aliasItem = "NA";

            bool ItemFound = false;
            bool FromBarcode = false;
            bool IsAlias = false;

            // A value counts as a barcode only if it parses as a long and is longer than 7
            // characters. This means a 7-digit number takes the shorter search below, which skips
            // the alt-barcode and alias-barcode tables. A value of 19 or more digits that
            // overflows long fails TryParse and also takes the shorter search.
            bool BarcodeFound = long.TryParse(_Barcode, out long Number) && _Barcode.Length > 7;
            if (BarcodeFound)
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.Barcode == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault(); // try inventory

                    if (itemCode != null)
                    {
                        ItemFound = true;
                        FromBarcode = true;
                        IsAlias = false;
                    }
                    else
                    {
                        itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.PartNumber == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault();   // try inv by partnumber

                        if (itemCode != null)
                        {
                            ItemFound = true;
                            FromBarcode = false;
                            IsAlias = false;
                        }
                        else
                        {
                            itemCode = DC.InventoryAltNumbers.Where(ItemWHS => ItemWHS.AltBarcode == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault();    // try altnumbers by barcode

                            if (itemCode != null)
                            {
                                ItemFound = true;
                                FromBarcode = true;
                                IsAlias = false;
                            }
                            else
                            {
                                itemCode = DC.InventoryAltNumbers.Where(ItemWHS => ItemWHS.AltPartNumber == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault();    // try altnumbers by partnumber

                                if (itemCode != null)
                                {
                                    ItemFound = true;
                                    FromBarcode = false;
                                    IsAlias = true;
                                }
                                else
                                {
                                    // For alias matches the alias name goes to AliasItemCode and
                                    // the real item code is read with a second query on the same
                                    // condition. If several alias rows match, nothing forces both
                                    // queries to pick the same row.
                                    itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.AliasBarcode == _Barcode).Select(ItemWHS => ItemWHS.Alias).FirstOrDefault();    // try InventoryAlia by barcode

                                    if (itemCode != null)
                                    {
                                        ItemFound = true;
                                        FromBarcode = true;
                                        IsAlias = true;

                                        aliasItem = itemCode;
                                        itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.AliasBarcode == _Barcode).Select(ItemWHS => ItemWHS.Itemcode).FirstOrDefault();
                                    }
                                    else
                                    {
                                        itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.Alias == _Barcode).Select(ItemWHS => ItemWHS.Alias).FirstOrDefault();    // try InventoryAlia by Alias

                                        if (itemCode != null)
                                        {
                                            ItemFound = true;
                                            FromBarcode = false;
                                            IsAlias = true;

                                            aliasItem = itemCode;
                                            itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.Alias == _Barcode).Select(ItemWHS => ItemWHS.Itemcode).FirstOrDefault();
                                        }
                                        else
                                        {
                                            ItemFound = false;
                                            FromBarcode = false;
                                            IsAlias = false;
                                        }


                                    }

                                }

                            }


                        }
                    }


                }
            }
            else
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    //search inventory barcode and partnumber
                    itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.Barcode == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault(); // try inventory
                    if (itemCode == null)
                        itemCode = DC.Inventories.Where(ItemWHS => ItemWHS.PartNumber == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault();

                    // Here FromBarcode is false even when the match came from the Barcode column,
                    // because both inventory lookups share this one branch.
                    if (itemCode != null)
                    {
                        ItemFound = true;
                        FromBarcode = false;
                        IsAlias = false;
                    }
                    else
                    {
                        itemCode = DC.InventoryAltNumbers.Where(ItemWHS => ItemWHS.AltPartNumber == _Barcode).Select(ItemWHS => ItemWHS.PartNumber).FirstOrDefault();    // try altnumbers by partnumber

                        // Unlike the numeric path, a match on the alt part number here leaves
                        // IsAlias false.
                        if (itemCode != null)
                        {
                            ItemFound = true;
                            FromBarcode = false;
                            IsAlias = false;
                        }
                        else
                        {

                            itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.Alias == _Barcode).Select(ItemWHS => ItemWHS.Alias).FirstOrDefault();    // try InventoryAlia by Alias

                            if (itemCode != null)
                            {
                                ItemFound = true;
                                FromBarcode = false;
                                IsAlias = true;

                                aliasItem = itemCode;
                                itemCode = DC.InventoryAlias.Where(ItemWHS => ItemWHS.Alias == _Barcode).Select(ItemWHS => ItemWHS.Itemcode).FirstOrDefault();
                            }
                            else
                            {
                                ItemFound = false;
                                FromBarcode = false;
                                IsAlias = false;
                            }
                        }
                    }
                }
            }

            ReturnValue.AliasItemCode = aliasItem;
            ReturnValue.ItemCode = itemCode;
            ReturnValue.FromBarcode = FromBarcode;
            ReturnValue.ItemFound = ItemFound;
            ReturnValue.IsAlias = IsAlias;

            return ReturnValue;
        }
        /// <summary>
        /// The match is case-insensitive and ignores whether the serial was dispatched. An error
        /// yields false.
        /// </summary>
        public static bool IsSerialItem(string SerialString)
        {
            bool iValue = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    iValue = DC.InventorySerialNumbers.Where(x => x.SerialNumber.ToUpper() == SerialString.ToUpper()).FirstOrDefault() != null;
                }
            }
            catch (Exception) { }
            return iValue;
        }
        /// <summary>
        /// Prefers a serial row that has not been dispatched. Otherwise it falls back to any row
        /// with that serial. When no row matches, the result is null, not the initial value; the
        /// initial value is returned only if the query throws.
        /// </summary>
        public static string GetItemPartNumberFromInvSerials(string SerialString)
        {
            string itemCode = "000000000000";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    List<InventorySerialNumber> invSerial = new List<InventorySerialNumber>();
                    invSerial = DC.InventorySerialNumbers.Where(x => x.SerialNumber.ToUpper() == SerialString.ToUpper()).ToList();
                    bool FoundinStock = invSerial.Any(x => x.Dispatched == false);
                    if (FoundinStock)
                        itemCode = invSerial.Where(x => x.Dispatched == false).Select(x => x.PartNumber).FirstOrDefault();
                    else
                        itemCode = invSerial.Select(x => x.PartNumber).FirstOrDefault();
                }
            }
            catch (Exception) { }
            return itemCode;
        }
        /// <summary>
        /// Returns false for unknown items or a null Serialised flag, since .Value throws and the
        /// exception is swallowed.
        /// </summary>
        public static bool IsSerialInvItem(string ItemCode)
        {
            bool iValue = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    iValue = DC.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.Serialised).FirstOrDefault().Value;
                }
            }
            catch (Exception) { }
            return iValue;
        }
        /// <summary>
        /// As with IsSerialInvItem, an unknown item or a null flag yields false.
        /// </summary>
        public static bool IsNonStockInvItem(string ItemCode)
        {
            bool iValue = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    iValue = DC.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.NonStockItem).FirstOrDefault().Value;
                }
            }
            catch (Exception) { }
            return iValue;
        }
        /// <summary>
        /// Returns "NOT FOUND" only if the query throws. An unknown part number gives null.
        /// </summary>
        public static string GetItemBarcodeSerial(string PartNumber)
        {
            string VALUE = "NOT FOUND";
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    VALUE = context.Inventories.Where(IS => IS.PartNumber.ToUpper() == PartNumber.ToUpper()).Select(IS => IS.Barcode).FirstOrDefault();
                }
            }
            catch (Exception) { }
            return VALUE;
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
            return iValue;
        }
        public static bool GetInventoryIsInInv(string ItemCode)
        {
            bool isFound = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // Only the stored part number is upper-cased, so ItemCode must already be
                    // upper case to match.
                    isFound = DC.Inventories.Where(Item => Item.PartNumber.ToUpper() == ItemCode).Select(Item => Item.PartNumber).FirstOrDefault() != null;
                }
            }
            catch (Exception) { }
            return isFound;
        }
        public static bool GetInventoryIsBarcodeInInv(string Barcode)
        {
            bool isFound = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    isFound = DC.Inventories.Where(Item => Item.Barcode == Barcode).Select(Item => Item.Barcode).FirstOrDefault() != null;
                }
            }
            catch (Exception) { }
            return isFound;
        }
    }

}
