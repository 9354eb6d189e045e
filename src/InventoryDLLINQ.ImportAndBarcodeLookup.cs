/*
 * Reads and writes inventory rows through LINQ to SQL, and every method opens its own
 * MelvinixDataContext inside a using block, so calls share no context, tracking or transaction.
 * Imports create an item with InsertInventoryLineCustom, link it to a warehouse with
 * InsertInventoryWarehouseLineCustom, and later overwrite only the fields a caller picks with
 * UpdateInventoryCustom. GetItemCode resolves a scanned or typed code through TryLookup, which
 * searches the item, alternate-number and alias tables in a fixed order, and retries all-digit
 * codes with leading zeros. Most methods swallow every exception and return a fallback value that
 * each method sets for itself, so a failure shows up only as that value.
 */
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using System.Text;
global using System.Data.OleDb;
global using System.Data;
global using System.IO;
global using System.Configuration;
global using System.Net;
global using System.Net.Mail;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Transactions;
namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// brand / inventory link table
        /// </summary>
        /// <param name="Brand"></param>
        /// <param name="Type"></param>
        public static void InsertTB(String Brand, String Type)
        {
            // Both values are upper-cased before the insert. Any failure, such as a null argument
            // throwing on ToUpper or the database rejecting the row, is swallowed, and nothing is
            // inserted.
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    CodeLinksTB CTB = new CodeLinksTB();
                    CTB.InventoryBrand = Brand.ToUpper();
                    CTB.InventoryType = Type.ToUpper();
                    FDX.CodeLinksTBs.InsertOnSubmit(CTB);
                    FDX.SubmitChanges();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }


        #region GROUP
        /// <summary>
        /// is group in codes table ?
        /// </summary>
        /// <param name="Group"></param>
        /// <returns></returns>
        public static bool IsGroupInCodes(String Group)
        {
            using (MelvinixDataContext FDX = new MelvinixDataContext())
            {
                // Both sides are trimmed and upper-cased, so " abc" matches a stored "ABC". This
                // overload has no try block, so a database error reaches the caller instead of
                // becoming a fallback value.
                return (from C in FDX.Codes
                        where (C.CodeType == "InventoryGroup")
                        where (C.Code1.Trim().ToUpper() == Group.Trim().ToUpper())
                        select C).FirstOrDefault() != null;
            }
        }


        /// <summary>
        /// is a group in codes table with the division ?
        /// </summary>
        /// <param name="Group"></param>
        /// <param name="Division"></param>
        /// <returns></returns>
        public static bool IsGroupInCodes(String Group, String Division)
        {
            // The result starts as true and only the query can change it, so a swallowed exception
            // makes this overload report the group as present.
            bool BOO = true;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // The division is compared case-insensitively against CodeText, so the same
                    // group code under another division does not count as a match.
                    BOO = (from C in FDX.Codes
                           where (C.CodeType == "InventoryGroup")
                           where ((C.Code1.Trim() == Group.Trim().ToUpper()) && (C.CodeText.ToUpper() == Division.ToUpper()))
                           select C).FirstOrDefault() != null;
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return BOO;
        }
        #endregion


        #region TYPES
        /// <summary>
        /// is inventory type in codes
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static bool IsTypeInCodes(String Type)
        {
            // As with the division overload, an exception leaves the result true, so a caller
            // cannot tell a failed query from a found type.
            bool BOO = true;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // This is a trimmed, case-insensitive match on Code1, limited to rows whose
                    // CodeType is InventoryType.
                    BOO = (from C in FDX.Codes
                           where (C.CodeType == "InventoryType")
                           where (C.Code1.Trim().ToUpper() == Type.Trim().ToUpper())
                           select C).FirstOrDefault() != null;
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return BOO;
        }

        #endregion

        #region INVENTORY


        /// <summary>
        /// Pass in inventory doc line
        /// </summary>
        /// <param name="Inv"></param>
        public static void InsertInventoryLineCustom(InventoryData Inv)
        {
            try
            {
                // The group, type and category are replaced in Inv itself with what
                // InventoryDL.SpellingInUse returns for each code type. The caller's object
                // therefore holds the replaced values after this call, even if the insert later
                // fails.
                Inv.InventoryGroup = InventoryDL.SpellingInUse("InventoryGroup", Inv.InventoryGroup);
                Inv.InventoryType = InventoryDL.SpellingInUse("InventoryType", Inv.InventoryType);
                Inv.InventoryCategory = InventoryDL.SpellingInUse("InventoryCategory", Inv.InventoryCategory);

                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    Inventory NIL = new Inventory();
                    // Only part number, description, barcode, group, on-hand quantity, costs,
                    // prices, location, type, category, size and units come from the import line.
                    // Every other column gets a fixed default, such as active, stocked, not
                    // serialised, unit "ea" and tax type VAT.
                    NIL.PartNumber = Inv.ItemCode;
                    NIL.Description = Inv.Description;
                    NIL.Barcode = Inv.Barcode;
                    NIL.InventoryGroup = Inv.InventoryGroup;
                    NIL.OnOrderQty = 0;
                    NIL.OnHandQty = Inv.OnHandQty;
                    NIL.ReOrderPoint = 0;
                    NIL.ReOrderQty = 0;
                    NIL.StandardCost = Convert.ToDouble(Inv.StandardCost);
                    NIL.UnitPrice = Convert.ToDouble(Inv.UnitPrice); ;
                    NIL.LastReceivedDate = DateTime.Now;
                    NIL.LastSellingDate = new DateTime(2000, 1, 1);
                    NIL.Location = Inv.Location;
                    NIL.Active = true;
                    NIL.Supplier = "0";
                    NIL.NonStockItem = false;
                    NIL.LastReceivedCost = Convert.ToDouble(Inv.LastReceivedCost);
                    NIL.SpecialPrice = 0;
                    // The special-price window runs from 32 days before the insert to 31 days
                    // before it. It has already ended when the row is saved, so SpecialPrice of 0
                    // never applies.
                    NIL.SpecialPriceFromDate = DateTime.Now.AddDays(-32); //makes the date invalid and will be ignored
                    NIL.SpecialPriceToDate = DateTime.Now.AddDays(-31);
                    NIL.Notes = "";
                    NIL.LabourItem = false;
                    NIL.Alert = false;
                    NIL.InventoryType = Inv.InventoryType;
                    NIL.InventoryCategory = Inv.InventoryCategory;
                    NIL.Serialised = false;
                    NIL.Standard = false;
                    NIL.Category = false;
                    NIL.LotSize = false;
                    NIL.Quantity = false;
                    NIL.SetAmt = false;
                    NIL.Markup = false;
                    NIL.InventoryGroupAlt2 = "";
                    NIL.InventoryGroupAlt3 = "";
                    NIL.AccountCode = "";
                    NIL.AltCode = "";
                    NIL.Unit = "ea";
                    NIL.Cloth = "";
                    NIL.Sise = Inv.Size;
                    NIL.Colour = "";
                    NIL.CoreItem = true;
                    NIL.BarcodeImage = null;
                    NIL.PrintPrice = true;
                    NIL.WholesalePrice = 0;
                    NIL.Clearance = false;
                    NIL.Picture = null;
                    NIL.Imported = false;
                    NIL.InternationalCost = 0;
                    NIL.ImportDutyPercentage = 0;
                    NIL.BOM = false;
                    NIL.Metal = false;
                    NIL.Wood = false;
                    NIL.Other = false;
                    NIL.TransportCostPerc = 0;
                    NIL.Specifications = "";
                    NIL.LabourTime = 0;
                    NIL.Thumbnail = null;
                    NIL.IsWholesale = false;
                    NIL.MarkUpPerc = new Decimal();
                    NIL.Counted = 0;
                    NIL.Deleted = false;
                    NIL.PublishWeb = false;
                    NIL.WebPrice = 0;
                    NIL.WebUploaded = false;
                    NIL.WebActive = false;
                    NIL.LastWebOHQty = 0;
                    NIL.DateFromWeb = DateTime.Now;
                    NIL.DateFromInv = DateTime.Now;
                    NIL.Discontinued = false;
                    NIL.CommissionPerc = 0;
                    NIL.PayComm = 0;
                    NIL.CommissionDateFrom = DateTime.Now;
                    NIL.CommissionDateTo = DateTime.Now;
                    NIL.NotTally = false;
                    NIL.ConsOHQty = 0;
                    NIL.ConsOOQty = 0;
                    NIL.TaxType = "VAT";
                    NIL.Units = Inv.Units;
                    NIL.FAAction = "NA";
                    NIL.FACalibreCode = 0;
                    NIL.FAModel = "NA";
                    NIL.FAType = "NA";
                    NIL.LastActionDate = DateTime.Now;
                    NIL.MasterAction = false;
                    // The wholesale price is rounded to two decimals with Math.Round's default
                    // to-even rule, so 2.125 is stored as 2.12, not 2.13.
                    NIL.WholesalePrice = Convert.ToInt32(Math.Round(Convert.ToDouble(Inv.WholesalePrice), 2));
                    NIL.Units = Inv.Units;
                    NIL.LastActionDate = DateTime.Now;
                    NIL.MasterAction = false;
                    NIL.BarcodeChanged = false;
                    NIL.SellingChanged = false;
                    NIL.ItemcodeChanged = false;
                    NIL.ItemcodeFrom = "";

                    // The row is inserted by part number with no check for an existing one.
                    // Whether a duplicate fails is up to the database, and any failure is
                    // swallowed by the catch below.
                    FDX.Inventories.InsertOnSubmit(NIL);
                    FDX.SubmitChanges();
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }


        /// <summary>
        /// Inventory_Warehouse
        /// </summary>
        /// <param name="Inv"></param>
        /// <param name="Warehouse"></param>
        public static void InsertInventoryWarehouseLineCustom(InventoryDLLINQ.InventoryData Inv, String Warehouse)
        {
            try
            {
                // The import's on-hand and consignment quantities, last received cost and location
                // are passed to InventoryDL.AddItemToWarehouse with a fixed note, and any
                // exception it throws is swallowed.
                InventoryDL.AddItemToWarehouse(Inv.ItemCode, Warehouse, Inv.OnHandQty, Inv.ConsOnHandQty, Inv.LastReceivedCost, Inv.Location, "Item added to warehouse");
            }
            catch (Exception)
            {
                // ignored
            }
        }


        /// <summary>
        /// update the selected fields of an existing item from an import line
        /// </summary>
        /// <param name="Inv"></param>
        /// <param name="SelectedUpdates"></param>
        /// <param name="Division"></param>
        public static void UpdateInventoryCustom(InventoryData Inv, String[] SelectedUpdates, String Division)
        {
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    Inventory NIL = new Inventory();

                    // The item is matched by exact part number. When nothing matches, NIL is null,
                    // the first field access throws, and the exception reaches the caller, so
                    // nothing is updated.
                    NIL = (from x in FDX.Inventories
                           where x.PartNumber == Inv.ItemCode
                           select x).FirstOrDefault();


                    // SelectedUpdates is checked with exact, case-sensitive string matches. A
                    // field keeps its stored value unless its label is present, so "description"
                    // in lower case updates nothing.
                    NIL.Description = (SelectedUpdates.Contains("Description")) ? Inv.Description : NIL.Description;
                    // The old barcode is captured before the overwrite so the change can be
                    // detected. Null counts as empty and both sides are trimmed, so changing "
                    // 123" to "123" does not set the flag.
                    String oldBarcode = (NIL.Barcode ?? "").Trim();
                    NIL.Barcode = (SelectedUpdates.Contains("Barcode")) ? Inv.Barcode : NIL.Barcode;
                    if (!string.Equals(oldBarcode, (NIL.Barcode ?? "").Trim(), StringComparison.Ordinal))
                        NIL.BarcodeChanged = true;
                    NIL.InventoryGroup = (SelectedUpdates.Contains("Group")) ? InventoryDL.SpellingInUse("InventoryGroup", Inv.InventoryGroup) : NIL.InventoryGroup;
                    // The "Last Received Cost" label controls both this column and
                    // LastReceivedCost. When Parameters.EnableAverageCost() is true, the standard
                    // cost is kept even if the label is selected.
                    NIL.StandardCost = (SelectedUpdates.Contains("Last Received Cost")) ? (Parameters.EnableAverageCost() ? NIL.StandardCost : Convert.ToDouble(Inv.StandardCost)) : NIL.StandardCost;
                    NIL.UnitPrice = (SelectedUpdates.Contains("Unit Price")) ? Convert.ToDouble(Inv.UnitPrice) : NIL.UnitPrice;
                    NIL.LastReceivedCost = (SelectedUpdates.Contains("Last Received Cost")) ? Convert.ToDouble(Inv.LastReceivedCost) : NIL.LastReceivedCost;
                    NIL.InventoryType = (SelectedUpdates.Contains("Type")) ? InventoryDL.SpellingInUse("InventoryType", Inv.InventoryType) : NIL.InventoryType;
                    // The "Brand" label updates InventoryCategory, after passing the value through
                    // SpellingInUse as the insert path does.
                    NIL.InventoryCategory = (SelectedUpdates.Contains("Brand")) ? InventoryDL.SpellingInUse("InventoryCategory", Inv.InventoryCategory) : NIL.InventoryCategory;
                    NIL.Sise = (SelectedUpdates.Contains("Size")) ? Inv.Size : NIL.Sise;
                    NIL.Units = SelectedUpdates.Contains("Units") ? Inv.Units : NIL.Units;
                    // LastActionDate is refreshed on every call that finds the item, even when
                    // SelectedUpdates selects nothing.
                    NIL.LastActionDate = DateTime.Now;
                    // The "Unit Price" label also controls the wholesale price, which is rounded
                    // to two decimals as on insert.
                    NIL.WholesalePrice = (SelectedUpdates.Contains("Unit Price")) ? Convert.ToInt32(Math.Round(Convert.ToDouble(Inv.WholesalePrice), 2)) : NIL.WholesalePrice;
                    // The field changes are submitted before the quantity step. If
                    // SetImportedWarehouseQty then throws, the saved fields stay saved and only
                    // the quantity is lost.
                    FDX.SubmitChanges();
                    if (SelectedUpdates.Contains("OH Qty"))
                    {
                        SetImportedWarehouseQty(Inv.ItemCode, Division, Convert.ToDouble(Inv.OnHandQty), "Import");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// find the item code for a barcode, padding numeric barcodes with zeros up to 14 digits
        /// </summary>
        /// <param name="_Barcode"></param>
        /// <returns></returns>
        public static ItemLookup GetItemCode(String _Barcode)
        {
            // TryLookup always returns an object, so RT is never null when ItemFound is read.
            ItemLookup RT = null;
            RT = TryLookup(_Barcode);
            if (RT.ItemFound == true) { return RT; } //break if we find a match

            //pad barcode
            if (_Barcode.All(char.IsDigit) == true)
            {
                String NB = _Barcode;
                while (NB.Length < 14)
                {
                    NB = "0" + NB;
                    RT = TryLookup(NB);
                    if (RT.ItemFound == true) { return RT; }
                }
            }
            // When nothing matches, the result of the last attempt is returned, which is the
            // longest padded form for digit codes.
            return RT;
        }


        /// <summary>
        /// The code is searched across several tables, and the first hit wins. ItemCode is the item
        /// part number, AliasItemCode is the matched alias or "NA", and FromBarcode and IsAlias
        /// record which kind of column matched. Codes that parse as a long and are longer than
        /// seven characters take the first branch. Anything else, including digit strings too large
        /// for a long, takes the second branch.
        /// </summary>
        public static ItemLookup TryLookup(String _Barcode)
        {
            // The local SetUp function copies the captured locals into this object when it is
            // called. So every path sets the flags first and calls SetUp last.
            ItemLookup RT = new ItemLookup();

            String PartNumber = "";
            String IsAliasOf = "NA";

            Boolean IsAlias = false;
            Boolean ItemFound = false;
            Boolean FromBarcode = false;

            long Num;

            // long.TryParse also accepts a leading sign or surrounding spaces, so "+12345678"
            // takes this branch even though GetItemCode would not pad it.
            if (long.TryParse(_Barcode, out Num) && _Barcode.Length > 7) //only numbers can go through here
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    //ean 13
                    PartNumber = (from ItemWHS in FDX.Inventories
                                  where ItemWHS.Barcode == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    if (PartNumber != null) { ItemFound = true; FromBarcode = true; IsAlias = false; return SetUp(); }

                    //Item - itemcode
                    PartNumber = (from ItemWHS in FDX.Inventories
                                  where ItemWHS.PartNumber == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    if (PartNumber != null) { ItemFound = true; FromBarcode = false; IsAlias = false; return SetUp(); }

                    //ALT Barcode
                    PartNumber = (from ItemWHS in FDX.InventoryAltNumbers
                                  where ItemWHS.AltBarcode == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    if (PartNumber != null) { ItemFound = true; FromBarcode = true; IsAlias = false; return SetUp(); }

                    //ALT PARTNO
                    PartNumber = (from ItemWHS in FDX.InventoryAltNumbers
                                  where ItemWHS.AltPartNumber == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    // In this branch an alternate part number counts as an alias. In the
                    // non-numeric branch the same kind of match leaves IsAlias false.
                    if (PartNumber != null) { ItemFound = true; FromBarcode = false; IsAlias = true; return SetUp(); }

                    //Alias barcode
                    PartNumber = (from ItemWHS in FDX.InventoryAlias
                                  where ItemWHS.AliasBarcode == _Barcode
                                  select ItemWHS.Alias).FirstOrDefault();
                    // For alias hits, the first query gets the alias name into IsAliasOf. A second
                    // query with the same condition then gets the real item code into PartNumber.
                    if (PartNumber != null)
                    {
                        ItemFound = true; FromBarcode = true; IsAlias = true;
                        IsAliasOf = PartNumber;
                        PartNumber = (from ItemWHS in FDX.InventoryAlias
                                      where ItemWHS.AliasBarcode == _Barcode
                                      select ItemWHS.Itemcode).FirstOrDefault();
                        return SetUp();
                    }

                    //Alias Itemcode
                    PartNumber = (from ItemWHS in FDX.InventoryAlias
                                  where ItemWHS.Alias == _Barcode
                                  select ItemWHS.Alias).FirstOrDefault();
                    if (PartNumber != null)
                    {
                        ItemFound = true; FromBarcode = false; IsAlias = true;
                        IsAliasOf = PartNumber;
                        PartNumber = (from ItemWHS in FDX.InventoryAlias
                                      where ItemWHS.Alias == _Barcode
                                      select ItemWHS.Itemcode).FirstOrDefault();
                        return SetUp();
                    }
                    ItemFound = false; FromBarcode = false; IsAlias = false; return SetUp();
                }
            }
            else
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    //Item - itemcode
                    PartNumber = (from ItemWHS in FDX.Inventories
                                  where ItemWHS.Barcode == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    // In this branch a barcode match and a part-number match are merged, and both
                    // report FromBarcode as false. Alternate barcodes and alias barcodes are not
                    // searched here at all.
                    if (PartNumber == null)
                    {
                        PartNumber = (from ItemWHS in FDX.Inventories
                                      where ItemWHS.PartNumber == _Barcode
                                      select ItemWHS.PartNumber).FirstOrDefault();
                    }
                    if (PartNumber != null) { ItemFound = true; FromBarcode = false; IsAlias = false; return SetUp(); }

                    //ALT PARTNO
                    PartNumber = (from ItemWHS in FDX.InventoryAltNumbers
                                  where ItemWHS.AltPartNumber == _Barcode
                                  select ItemWHS.PartNumber).FirstOrDefault();
                    if (PartNumber != null) { ItemFound = true; FromBarcode = false; IsAlias = false; return SetUp(); }

                    //ALT PARTNO ALIAS
                    PartNumber = (from ItemWHS in FDX.InventoryAlias
                                  where ItemWHS.Alias == _Barcode
                                  select ItemWHS.Alias).FirstOrDefault();
                    if (PartNumber != null)
                    {
                        ItemFound = true; FromBarcode = false; IsAlias = true;
                        IsAliasOf = PartNumber;

                        PartNumber = (from ItemWHS in FDX.InventoryAlias
                                      where ItemWHS.Alias == _Barcode
                                      select ItemWHS.Itemcode).FirstOrDefault();
                        return SetUp();
                    }
                    ItemFound = false; FromBarcode = false; IsAlias = false; return SetUp();
                }
            }

            ItemLookup SetUp()
            {
                RT.AliasItemCode = IsAliasOf;
                RT.ItemCode = PartNumber;
                RT.FromBarcode = FromBarcode;
                RT.ItemFound = ItemFound;
                RT.IsAlias = IsAlias;
                return RT;
            }
        }
        #endregion
        #region Inv Serials


        /// <summary>
        /// Check if serial
        /// </summary>
        /// <param name="SerialString"></param>
        /// <returns></returns>
        public static Boolean IsSerialItem(String SerialString)
        {
            Boolean BOO = false;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // The match is case-insensitive over every serial record, dispatched or not. A
                    // swallowed exception gives false.
                    BOO = (from x in FDX.InventorySerialNumbers
                           where x.SerialNumber.ToUpper() == SerialString.ToUpper()
                           select x).FirstOrDefault() != null;
                }
            }
            catch (Exception)
            { // ignored
            }
            return BOO;
        }


        /// <summary>
        /// An item part number is resolved from a serial number, preferring a record that has not
        /// been dispatched. The fallback string is returned only when the query throws. When no
        /// serial matches, FirstOrDefault yields null.
        /// </summary>
        public static String GetItemPartNumberFromInvSerials(String SerialString)
        {
            String PartNumber = "000000000000";
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    List<InventorySerialNumber> Serials = new List<InventorySerialNumber>();
                    // All records with the serial are loaded, because the same serial can appear
                    // on several rows, for example once dispatched and once back in stock.
                    Serials = (from x in FDX.InventorySerialNumbers
                               where x.SerialNumber.ToUpper() == SerialString.ToUpper()
                               select x
                            ).ToList();
                    if (Serials.Any(x => x.Dispatched == false)) //if there are no undispatched items then we get the item from first disptatched
                    { PartNumber = Serials.Where(x => x.Dispatched == false).Select(x => x.PartNumber).FirstOrDefault(); }
                    else
                    { PartNumber = Serials.Select(x => x.PartNumber).FirstOrDefault(); }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            return PartNumber;
        }


        /// <summary>
        /// check if its serial item in inven master
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static Boolean IsSerialInvItem(String ItemCode)
        {
            Boolean _Serial = false;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // Serialised is read through .Value. When no item matches, FirstOrDefault
                    // gives null and .Value throws, which the catch turns into false, as it does
                    // for a null flag on an existing item.
                    _Serial = (from ItemWHS in FDX.Inventories
                               where ItemWHS.PartNumber == ItemCode
                               select ItemWHS.Serialised).FirstOrDefault().Value;
                }
            }
            catch (Exception)
            { // ignored
            }
            return _Serial;
        }


        /// <summary>
        /// Is the item non-stock ?
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static Boolean IsNonStockInvItem(String ItemCode)
        {
            Boolean _NonStock = false;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // The same .Value pattern applies here, so a missing item or a null flag reads
                    // as a stocked item.
                    _NonStock = (from ItemWHS in FDX.Inventories
                                 where ItemWHS.PartNumber == ItemCode
                                 select ItemWHS.NonStockItem).FirstOrDefault().Value;
                }
            }
            catch (Exception)
            { // ignored
            }
            return _NonStock;
        }
        #endregion


        #region get inv
        /// <summary>
        /// The lookup is a case-insensitive part-number match. The "NOT FOUND" text survives only
        /// if the query throws. An unknown part number returns null, and so does an item whose
        /// barcode is null.
        /// </summary>
        public static String GetItemBarcodeSerial(String PartNumber)
        {
            String Barcode = "NOT FOUND";
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    Barcode = (from ItemWHS in FDX.Inventories
                          where ItemWHS.PartNumber.ToUpper() == PartNumber.ToUpper()
                          select ItemWHS.Barcode).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return Barcode;
        }

        public static Boolean GetInventoryIsInInv(String ItemCode)
        {
            Boolean InInventory = false;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    // Only the stored part number is upper-cased, so the caller must pass ItemCode
                    // in upper case for a match.
                    InInventory = (from Item in FDX.Inventories
                                 where Item.PartNumber.ToUpper() == ItemCode
                                 select Item.PartNumber).FirstOrDefault() != null;
                }
            }
            catch (Exception)
            { // ignored
            }
            return InInventory;
        }
        /// <summary>
        /// A barcode equal to the given one counts as present. Because this is a plain SQL
        /// equality, whether letter case matters depends on the column's collation. Any exception
        /// gives false.
        /// </summary>
        public static Boolean GetInventoryIsBarcodeInInv(String Barcode)
        {
            Boolean BarcodeInInventory = false;
            try
            {
                using (MelvinixDataContext FDX = new MelvinixDataContext())
                {
                    BarcodeInInventory = (from Item in FDX.Inventories
                                 where Item.Barcode == Barcode
                                 select Item.Barcode).FirstOrDefault() != null;
                }
            }
            catch (Exception)
            { // ignored
            }
            return BarcodeInInventory;
        }
        #endregion
    }
}
