using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Shared static list of per-warehouse stock rows, held for the whole process rather than
        /// per call.
        /// </summary>
        public static List<ItemWarehouses> ItemWH = new List<ItemWarehouses>();
        /// <summary>
        /// Shared static list of code texts, held for the whole process.
        /// </summary>
        public static List<NotInCodeList> CodesList = new List<NotInCodeList>();

        /// <summary>
        /// Short item summary used where only identity and the wholesale, tally and alias flags are
        /// needed.
        /// </summary>
        public class InventoryS
        {
            public string Description { get; set; }
            public string Barcode { get; set; }
            public string InventoryType { get; set; }
            public bool NotTally { get; set; }
            public bool IsWholesale { get; set; }
            public bool IsAlias { get; set; }
        }

        public class ItemWarehouses
        {
            public string ItemCode { get; set; }
            public string Warehouse { get; set; }
            public double OHQty { get; set; }
            public bool Use { get; set; }
        }

        public class InventoryData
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
            public string Location { get; set; }
            public bool Active { get; set; }
            public int Units { get; set; }
            public string Size { get; set; }
            public double UnitCost { get; set; }
            public bool NotTally { get; set; }
            public bool IsWholesale { get; set; }
            public DateTime LastUpDate { get; set; }
        }

        /// <summary>
        /// Pricing and tax details for one item. The special price applies within its from and to
        /// dates.
        /// </summary>
        public class InventoryPricingData
        {
            public string TaxType { get; set; }
            public string Description { get; set; }
            public double StandardCost { get; set; }
            public double LastReceivedCost { get; set; }
            public double UnitPrice { get; set; }
            public double WholesalePrice { get; set; }
            public double SpecialPrice { get; set; }
            public int Units { get; set; }
            public bool Clearance { get; set; }
            public DateTime SpecialPriceFromDate { get; set; }
            public DateTime SpecialPriceToDate { get; set; }
            public bool NotTally { get; set; }
            public bool IsWholesale { get; set; }
            public bool IsAlias { get; set; }
            public bool IsAliasOnly { get; set; }
        }

        public class NotInCodeList
        {
            public string CodeText { get; set; }
        }

        /// <summary>
        /// Result of resolving a typed or scanned code. When IsAlias is set, AliasItemCode holds
        /// the code it stands for.
        /// </summary>
        public class ItemLookup
        {
            public string ItemCode { get; set; }
            public bool ItemFound { get; set; }
            public bool FromBarcode { get; set; }
            public bool IsAlias { get; set; } 
            public string AliasItemCode { get; set; }
        }

        /// <summary>
        /// Price, cost and tax for one item at a given warehouse, used to price a sale line.
        /// </summary>
        public class ItemPriceAndCost
        {
            public double UnitPrice { get; set; }
            public double IntUnitPrice { get; set; }
            public double Discount { get; set; }
            public double SDCost { get; set; }
            public double LRCost { get; set; }
            public string ItemWarehouse { get; set; }
            public string Description { get; set; }
            public bool NotTally { get; set; }
            public decimal TaxPercentage { get; set; }
            public double Units { get; set; }
            public bool IsAlias { get; set; }
            public bool IsPromotion { get; set; }
            public double PromPerc { get; set; }                                    
        }

        /// <summary>
        /// A single scanned sale line, combining the item details, stock levels, serial data and
        /// pricing.
        /// </summary>
        public class ItemScannedLine
        {
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public double UnitPrice { get; set; }
            public double IntUnitPrice { get; set; }
            public double Discount { get; set; }
            public double SDCost { get; set; }
            public double LRCost { get; set; }
            public string ItemWarehouse { get; set; }
            public bool NotTally { get; set; }
            public string Serialnumber { get; set; }
            public string InventoryType { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOHQty { get; set; }
            public bool IsConsignment { get; set; }
            public string Notes { get; set; }
            public bool IsSerialItem { get; set; }
            public string AccType { get; set; }
            public string FARegID { get; set; }
            public bool IsInTransactionLine { get; set; }
            public decimal TaxPercentage { get; set; }
            public double Units { get; set; }
            public bool IsAlias { get; set; }
            public bool IsAliasOnly { get; set; }
            public string AliasItemCode { get; set; }
            public bool IsPromotion { get; set; }
            public double PromPerc { get; set; }           
        }

        public class InvlinePartNotInInvent
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Warehouse { get; set; }
        }

        public class ItemsDescriptionMatch
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
        }

        public class InventoryWarehouseInfo
        {
            public string ItemCode { get; set; }
            public string Warehouse { get; set; }
            public double OHQty { get; set; }
            public double OOrderQty { get; set; }
        }

        /// <summary>
        /// Orders divisions by name with the culture-aware string CompareTo. A null Division on the
        /// left-hand item throws.
        /// </summary>
        public class SortDivisionList : IComparer<DivisionList>
        {
            public int Compare(DivisionList x, DivisionList y)
            {
                return x.Division.CompareTo(y.Division);
            }
        }

        public class DivisionList
        {
            public string Division { get; set; }
        }

        /// <summary>
        /// Orders groups by InventoryGroup. A null value on the left-hand item throws.
        /// </summary>
        public class SortGroupList : IComparer<GroupList>
        {
            public int Compare(GroupList x, GroupList y)
            {
                return x.InventoryGroup.CompareTo(y.InventoryGroup);
            }
        }

        public class GroupList
        {
            public string InventoryGroup { get; set; }
        }

        public class GroupTypeList
        {
            public string InventoryGroup { get; set; }
        }

        /// <summary>
        /// Orders types by InventoryType. A null value on the left-hand item throws.
        /// </summary>
        public class SortTypeList : IComparer<TypeList>
        {
            public int Compare(TypeList x, TypeList y)
            {
                return x.InventoryType.CompareTo(y.InventoryType);
            }
        }

        public class TypeList
        {
            public string InventoryType { get; set; }
        }

        /// <summary>
        /// Orders brands by InventoryCategory. A null value on the left-hand item throws.
        /// </summary>
        public class SortBrandList : IComparer<BrandList>
        {
            public int Compare(BrandList x, BrandList y)
            {
                return x.InventoryCategory.CompareTo(y.InventoryCategory);
            }
        }

        public class BrandList
        {
            public string InventoryCategory { get; set; }
        }

        public class CalibreList
        {
            public string InventoryGroupAlt2 { get; set; }
        }

        public class InvlookupList
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
        }

        public class InvItemCodeList
        {
            public string ItemCode { get; set; }
        }

        public class ItemPriceCheck
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double SellingPrice { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }          
        }

        public class ItemPriceCheckClearance
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double SellingPrice { get; set; }
            public double OnHandQty { get; set; }   
            public double ClearancePrice { get; set; }    
            public double Discount { get; set; }    
            
        }

        /// <summary>
        /// Lookup sort by item code. A null ItemCode on the left-hand item throws.
        /// </summary>
        public class InvlookupSortByItemCode : IComparer<InvlookupList>
        {
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.ItemCode.CompareTo(y.ItemCode);
            }
        }

        /// <summary>
        /// Lookup sort by description. A null Description on the left-hand item throws.
        /// </summary>
        public class InvlookupSortByDescription : IComparer<InvlookupList>
        {
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.Description.CompareTo(y.Description);
            }
        }

        public partial class InvlookupSortByBarcode : IComparer<InvlookupList>
        {
            /// <summary>
            /// Lookup sort by barcode. Items without a barcode must carry a non-null value, or the
            /// comparison throws.
            /// </summary>
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.Barcode.CompareTo(y.Barcode);
            }

        }

        /// <summary>
        /// Suggests the items most often sold on the same invoices as ItemCode, ranked by the total
        /// quantity sold. Returns at most five entries, and an empty list when the item appears on
        /// no invoice.
        /// </summary>
        public static List<ThreeSuggestions> GetThreeSuggestions(string ItemCode)
        {
            var reslt = new List<ThreeSuggestions>();
            var multiple = new List<ThreeSuggestions>();
            var Three = new List<ThreeSuggestions>();

            using (var db = new MelvinixDataContext())
            {
                // An invoice number is listed once per matching line. If the item sits on two
                // lines of one invoice, that invoice is scanned twice and its other items are
                // counted twice.
                var InvoiceNumbers = (from x in db.InvoiceLines where x.PartNumber == ItemCode select x.InvoiceNumber).ToList();

                // Each invoice number triggers one database query, so the cost grows with the
                // number of invoices containing the item.
                foreach (var item in InvoiceNumbers)
                {
                    // Lines carrying the item itself are excluded, so it never suggests itself.
                    var ThreeSug =
                                from I in db.InvoiceLines
                                where I.InvoiceNumber == item && I.PartNumber != ItemCode
                                select new ThreeSuggestions
                                {
                                    ItemCode = I.PartNumber,
                                    Description = I.Description,
                                    ThisItemCode = ItemCode,
                                    Counted = (int)I.Quantity
                                };

                    reslt.AddRange(ThreeSug.ToList());
                }

                // Each item code appears once in the result, however many invoices it was found
                // on.
                var Distinct = reslt.Select(x => x.ItemCode).Distinct().ToList();

                foreach (var item in Distinct)
                {
                    var dup = new ThreeSuggestions
                    {
                        ItemCode = item,
                        Description = reslt.Where(x => x.ItemCode == item).Select(x => x.Description).FirstOrDefault(),
                        ThisItemCode = ItemCode,
                        Counted = reslt.Where(x => x.ItemCode == item).Sum(x => x.Counted)
                    };

                    multiple.Add(dup);
                }

                // The sort is stable, so equal totals keep the order in which their codes were
                // first found.
                multiple = multiple.OrderByDescending(x => x.Counted).ToList();

                // Take never fails on a short list, so fewer than five candidates are returned as
                // they are.
                Three = multiple.Take(5).ToList();

                return Three;
            }
        }

        /// <summary>
        /// Renames a warehouse across every table that stores a warehouse name, by overwriting
        /// matched values with the new name. Returns nothing and reports no outcome to the caller.
        /// </summary>
        public static void UpdateWareHouseName(string NewWH, string CurrentWH)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                                   {
                    // The stored value is always the new name plus one trailing space, so "North"
                    // is written as "North ".
                    var newValue = NewWH + " ";
                    // The pattern wraps the current name in wildcards, so any value containing it
                    // as a substring matches. Renaming "A" to "B" also rewrites "MAIN" to "B ",
                    // because the whole column is replaced, not just the matching part.
                    var pattern = "%" + CurrentWH + "%";
                    // Each ExecuteCommand runs and commits on its own, with no shared transaction
                    // here. If one statement throws, the earlier tables keep the new name and the
                    // later ones are never run.
                    db.ExecuteCommand("UPDATE InventoryWarehouse SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                                       
                    db.ExecuteCommand("UPDATE CCVLine SET WareHouse = {0} WHERE WareHouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE CCVSerials SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    // Codes.CodeText is matched and overwritten with the same rule as the
                    // warehouse columns, so any code whose text contains the current name is
                    // replaced entirely.
                    db.ExecuteCommand("UPDATE Codes SET CodeText = {0} WHERE CodeText LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE Consignments SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE CreditExchangeCreditLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE CreditExchangeHeader SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE CreditNoteHeader SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE CreditNoteLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE CreditNoteSerials SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE Divisions SET DefaultWareHouse = {0} WHERE DefaultWareHouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE GRVHeader SET WarehouseShortName = {0} WHERE WarehouseShortName LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE GRVLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE IBTHeader SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE IBTSerials SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE InventoryAliasWarehouse SET WareHouse = {0} WHERE WareHouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE InventoryAssemblies SET WareHouse = {0} WHERE WareHouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE InventorySerialNumber SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE InventorySerialTransfer SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE InventoryTransaction SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE InventoryWarehouse SET WareHouse = {0} WHERE WareHouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE InvoiceHeader SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE InvoiceLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE InvoiceSerials SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                   
                    // IWTHeader holds both a source and a destination warehouse, so it is updated
                    // twice, once per column.
                    db.ExecuteCommand("UPDATE IWTHeader SET WarehouseFrom = {0} WHERE WarehouseFrom LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE IWTHeader SET WarehouseTo = {0} WHERE WarehouseTo LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE IWTLine SET WarehouseFrom = {0} WHERE WarehouseFrom LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE JobCard SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE OrderHeader SET WarehouseShortName = {0} WHERE WarehouseShortName LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE OrderLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE QuoteHeader SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE QuoteLine SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE SerialTransaction SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE StockListFull SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE StockListInfo SET ListWarehouse = {0} WHERE ListWarehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE StockTake SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                  
                    db.ExecuteCommand("UPDATE SupplierDebitNoteLines SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE SupplierInvoiceLines SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE TransferRequestLines SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE TransfersIBTLines SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                    
                    db.ExecuteCommand("UPDATE TransfersIBTSerialNumbers SET Warehouse = {0} WHERE Warehouse LIKE {1}", newValue, pattern);                    
                    // TransferStockInTransit likewise carries both a requesting and a supplying
                    // warehouse, each renamed by its own statement.
                    db.ExecuteCommand("UPDATE TransferStockInTransit SET RequestingWareHouse = {0} WHERE RequestingWareHouse LIKE {1}", newValue, pattern);                   
                    db.ExecuteCommand("UPDATE TransferStockInTransit SET SupplyingWarehouse = {0} WHERE SupplyingWarehouse LIKE {1}", newValue, pattern);                 
                    db.ExecuteCommand("UPDATE UserWarehouses SET WarehouseShortName = {0} WHERE WarehouseShortName LIKE {1}", newValue, pattern);                 
                    // Users is bracketed to quote the table name in the SQL text.
                    db.ExecuteCommand("UPDATE [Users] SET DefaultWarehouse = {0} WHERE DefaultWarehouse LIKE {1}", newValue, pattern);                  
                    // The WareHouse table is renamed last, after all rows that refer to it by
                    // name.
                    db.ExecuteCommand("UPDATE WareHouse SET WarehouseShortName = {0} WHERE WarehouseShortName LIKE {1}", newValue, pattern);                  
                    // WarehouseName is also set to the new short value, so the long name and the
                    // short name end up equal.
                    db.ExecuteCommand("UPDATE WareHouse SET WarehouseName = {0} WHERE WarehouseName LIKE {1}", newValue, pattern);                  
                    

                }

            }
            catch (Exception ex)
            {
              
            }
        }
    }
}
