using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        // Return Inventory Lines Not in the Inventory
        public static List<InvlinePartNotInInvent> GetItemsNotInInventory(DateTime FromDate)
        {
            var item = new itemFrom { FromDate = FromDate };
            var NonMelvinixItems = new List<InvlinePartNotInInvent>();
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // This finds sold lines on closed, not cancelled invoices from FromDate
                    // onwards whose part number is missing from Inventories. A part sold several
                    // times appears once for each line, so duplicates are not removed.
                    var query = from c in DB.InvoiceLines
                                join p in DB.InvoiceHeaders
                                    on c.InvoiceNumber equals p.InvoiceNumber
                                where p.ClosedDate >= item.FromDate && p.TransactionClosed == true && p.Cancelled == false && !(from o in DB.Inventories select o.PartNumber).Contains(c.PartNumber)
                                select new InvlinePartNotInInvent
                                {
                                    ItemCode = c.PartNumber,
                                    Description = c.Description,
                                    Warehouse = c.Warehouse
                                };
                    NonMelvinixItems = query.ToList();
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return NonMelvinixItems;
        }

        // Get Warehouse Information
        public static InventoryWarehouseInfo GetWareHouseInfo(string ItemCode, string Warehouse)
        {
            var item = new InventoryWarehouseInfo();
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // FirstOrDefault gives null when the item has no row in that warehouse. On a
                    // query error the empty object made above is returned instead, so callers must
                    // handle both.
                    item = (from WHInfo in DB.InventoryWarehouses
                            where WHInfo.PartNumber == ItemCode && WHInfo.WareHouse == Warehouse
                            select new InventoryWarehouseInfo
                            {
                                ItemCode = WHInfo.PartNumber,
                                Warehouse = WHInfo.WareHouse,
                                OHQty = Convert.ToDouble(WHInfo.OnHandQty),
                                OOrderQty = Convert.ToDouble(WHInfo.OnOrderQty)
                            }).FirstOrDefault();
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return item;
        }

        // Get Items that Match the List of Words contained in the array Description
        public static List<ItemsDescriptionMatch> GetDescriptionMatchItems(string[] Description)
        {
            var Items = new List<ItemsDescriptionMatch>();
            IEnumerable<Inventory> query;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // Each word is matched as a case-sensitive substring in memory, so "Bolt" will
                    // not find "bolt". A null word or a null Description on any row throws, and
                    // the catch then returns an empty list.
                    var DescriptionArr = Description;
                    // ToList() loads the whole Inventories table before filtering. That is needed
                    // because the Any over a local array with Contains runs as LINQ to Objects,
                    // not SQL, but it reads every row on each call.
                    query = from c in DB.Inventories.ToList()
                            where DescriptionArr.Any(w => c.Description.Contains(w))
                            select c;
                    Items.Clear();

                    foreach (var Inv in query)
                        Items.Add(new ItemsDescriptionMatch
                        {
                            ItemCode = Inv.PartNumber,
                            Description = Inv.Description,
                            Barcode = Inv.Barcode,
                            InventoryGroup = Inv.InventoryGroup,
                            InventoryType = Inv.InventoryType,
                            InventoryCategory = Inv.InventoryCategory
                        });
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return Items;
        }


        public static List<ItemsDescriptionMatch> GetDescriptionMatchItemsALL(string[] Description, string Group, string Type, string Brand)
        {
            var Items = new List<ItemsDescriptionMatch>();
            IEnumerable<Inventory> query;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    var DescriptionArr = Description;
                    // This is an in-memory scan of the full table, like GetDescriptionMatchItems.
                    // A row must contain at least one word and match Group, Type and Brand
                    // exactly, so an empty word array returns nothing.
                    query = from c in DB.Inventories.ToList()
                            where DescriptionArr.Any(w => c.Description.Contains(w)) && c.InventoryGroup == Group && c.InventoryType == Type && c.InventoryCategory == Brand
                            select c;
                    Items.Clear();

                    foreach (var Inv in query)
                        Items.Add(new ItemsDescriptionMatch
                        {
                            ItemCode = Inv.PartNumber,
                            Description = Inv.Description,
                            Barcode = Inv.Barcode,
                            InventoryGroup = Inv.InventoryGroup,
                            InventoryType = Inv.InventoryType,
                            InventoryCategory = Inv.InventoryCategory
                        });
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return Items;
        }

        // Get Items that Match the given Group, Type and Brand
        public static List<ItemsDescriptionMatch> GetDescriptionMatchItemsGTB(string Group, string Type, string Brand)
        {
            var Items = new List<ItemsDescriptionMatch>();
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // This is run in SQL with exact equality. A null argument compares as "= NULL"
                    // in LINQ to SQL and matches no rows.
                    Items = (from ItemsList in DB.Inventories
                             where ItemsList.InventoryGroup == Group && ItemsList.InventoryType == Type && ItemsList.InventoryCategory == Brand
                             select new ItemsDescriptionMatch
                             {
                                 ItemCode = ItemsList.PartNumber,
                                 Description = ItemsList.Description,
                                 Barcode = ItemsList.Barcode,
                                 InventoryGroup = ItemsList.InventoryGroup,
                                 InventoryType = ItemsList.InventoryType,
                                 InventoryCategory = ItemsList.InventoryCategory
                             }).ToList();

                }
            }
            catch (Exception)
            {
                // ignored
            }

            return Items;
        }

        // Get Last Received Cost From Invoice Line for a certain ItemCode
        public static double GetLastReceivedCostInvLine(string ItemCode)
        {
            double LastRCost = 0;
            InvoiceLine obj;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // Last() runs on the unordered rows in whatever order the database returns
                    // them, so "last" only means the newest line if that order happens to be
                    // insertion order. No line for the code makes Last() throw, and the method
                    // returns 0.
                    obj = (from InvLine in DB.InvoiceLines where InvLine.PartNumber == ItemCode select InvLine).ToList().Last();
                    // A null LastReceivedCost makes this cast throw, and the method returns 0.
                    LastRCost = (double)obj.LastReceivedCost;
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return LastRCost;
        }

        // Get Last Received Cost From Inventory for a certain ItemCode
        public static double GetLastReceivedCostInventory(string ItemCode)
        {
            double LastRCost = 0;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // If there is no row, FirstOrDefault gives 0. A null LastReceivedCost on a row
                    // that does exist throws on the cast, and the method also returns 0.
                    LastRCost = (from Inv in DB.Inventories where Inv.PartNumber == ItemCode select (double)Inv.LastReceivedCost).FirstOrDefault();

                };
            }
            catch (Exception)
            {
                // ignored
            }

            return LastRCost;
        }

        // Get UnitPrice From Inventory for a certain ItemCode
        public static double GetSellingPriceInventory(string ItemCode)
        {
            double LastSPrice = 0;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    LastSPrice = (from Inv in DB.Inventories where Inv.PartNumber == ItemCode select (double)Inv.UnitPrice).FirstOrDefault();

                };
            }
            catch (Exception)
            {
                // ignored
            }

            return LastSPrice;
        }

        // Get Last Selling Date From Inventory for a certain ItemCode
        public static DateTime GetSellingDateInventory(string ItemCode)
        {
            // Now is the fallback if the query throws. If there is no row, FirstOrDefault returns
            // DateTime.MinValue instead, so callers cannot tell "not found" from a real date by
            // this value alone.
            DateTime LastSDate = DateTime.Now;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // A null LastSellingDate throws on the DateTime cast, and Now is returned.
                    LastSDate = (from Inv in DB.Inventories where Inv.PartNumber == ItemCode select (DateTime)Inv.LastSellingDate).FirstOrDefault();

                };
            }
            catch (Exception)
            {
                // ignored
            }

            return LastSDate;
        }

        // Get Last Selling Price From Invoice Line for a certain ItemCode
        public static double GetLastSellingInvLine(string ItemCode)
        {
            double LastSPrice = 0;
            InvoiceLine obj;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // This picks the last line the same unordered way as
                    // GetLastReceivedCostInvLine. No line for the code, or a null UnitPrice, gives
                    // 0.
                    obj = (from InvLine in DB.InvoiceLines where InvLine.PartNumber == ItemCode select InvLine).ToList().Last();
                    LastSPrice = (double)obj.UnitPrice;
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return LastSPrice;
        }

        // Add Item to the Inventory if not already there
        public static void InsertInventoryLine(Inventory Inv)
        {
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // The duplicate check runs before the insert in a separate call, so two
                    // inserts at the same time can both pass it.
                    if (!CheckForInventoryDuplicate(Inv.PartNumber, Inv.Barcode))
                    {
                        // Only the code, description, barcode, group, type, category, quantities,
                        // costs, prices and NonStockItem are copied from Inv. Every other field is
                        // reset to a default.
                        var NewItem = new Inventory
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
                            LastSellingDate = DateTime.Now,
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
                            TransportCostPerc = 0,
                            Specifications = "",
                            LabourTime = 0,
                            Thumbnail = null,
                            IsWholesale = false,
                            MarkUpPerc = 0,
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
                            MasterAction = false
                        };

                        DB.Inventories.InsertOnSubmit(NewItem);
                        // SubmitChanges errors such as key violations are swallowed by the catch
                        // below, so the caller gets no sign that the insert failed.
                        DB.SubmitChanges();
                    }
                    else
                    {
                        // This shows a UI dialog from the data layer, so the method must run on a
                        // thread that can show Windows Forms dialogs. No error is reported for a
                        // duplicate item.
                        DevExpress.XtraEditors.XtraMessageBox.Show("This item is already in the Inventory. Please check the Itemcode and barcode!", "Duplicate Item", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                };
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
