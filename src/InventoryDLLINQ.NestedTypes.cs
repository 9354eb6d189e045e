/*
 * Defines the data records that inventory, point-of-sale, stock-adjustment and snapshot code pass
 * between each other, all nested in one static partial class. Most types only hold values. The
 * exceptions are the comparers, which order lists by a single string property, GRVContribution,
 * which works out its line cost each time it is read, and InventoryLookupExpressionBuilder. The
 * builder turns a list of property/value Filter pairs into a compiled predicate that ANDs one
 * equality test per filter and runs over in-memory InvlookupList rows. The normal-distribution
 * calculator only passes its calls through to Statistics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        //Inventory Controller

        public partial class InventoryData
        {
            /// <summary>
            /// Units is an int here and in InventoryPricingData but a double in ItemPriceAndCost
            /// and ItemScannedLine, so copying it between them needs a conversion. LastUpDate is a
            /// non-nullable DateTime and reads as DateTime.MinValue until it is assigned.
            /// </summary>
            public string Location { get; set; }
            public bool Active { get; set; }
            public int Units { get; set; }
            public string Size { get; set; }
            public double UnitCost { get; set; }
            public bool NotTally { get; set; }
            public bool IsWholesale { get; set; }
            public DateTime LastUpDate { get; set; }
            public string SupplierItemCode { get; set; }
        }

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
            /// <summary>
            /// Both ends of the special-price window are non-nullable DateTime values, so an unset
            /// window reads as DateTime.MinValue at each end, and code that tests whether a special
            /// price applies must handle that case.
            /// </summary>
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
        
        //End of Inventory Controller

        //POS Codes in Inventory

        public class ItemLookup
        {
            public string ItemCode { get; set; }
            public bool ItemFound { get; set; }
            public bool FromBarcode { get; set; }
            public bool IsAlias { get; set; }
            public string AliasItemCode { get; set; }
        }

        /// <summary>
        /// TaxPercentage is decimal while the prices and costs are double, so C# arithmetic that
        /// mixes them needs an explicit cast.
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
        /// Has every ItemPriceAndCost member under the same name and type, plus the line's own
        /// identity, stock, serial and alias data, so a price lookup can be copied into a scanned
        /// line member by member.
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
        
        //End of POS Inv Codes

        //Inventory Logic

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

        //Inventory combos : Division, Group, Type, Category

        public class SortDivisionList : IComparer<DivisionList>
        {
            /// <summary>
            /// Orders by Division with string.CompareTo, which compares by culture rather than
            /// ordinally. A null Division on x throws NullReferenceException, while a null on y
            /// sorts before any string.
            /// </summary>
            public int Compare(DivisionList x, DivisionList y)
            {
                return x.Division.CompareTo(y.Division);
            }
        }

        public class DivisionList
        {
            public string Division { get; set; }
        }

        public class SortGroupList : IComparer<GroupList>
        {
            /// <summary>
            /// Same ordering and null rule as SortDivisionList, applied to InventoryGroup.
            /// </summary>
            public int Compare(GroupList x, GroupList y)
            {
                return x.InventoryGroup.CompareTo(y.InventoryGroup);
            }
        }

        public class GroupList
        {
            public string InventoryGroup { get; set; }
        }

        /// <summary>
        /// Has the same single InventoryGroup property as GroupList but is a separate type, so
        /// SortGroupList cannot sort a list of it.
        /// </summary>
        public class GroupTypeList
        {
            public string InventoryGroup { get; set; }
        }

        public class SortTypeList : IComparer<TypeList>
        {
            /// <summary>
            /// Same ordering and null rule as SortDivisionList, applied to InventoryType.
            /// </summary>
            public int Compare(TypeList x, TypeList y)
            {
                return x.InventoryType.CompareTo(y.InventoryType);
            }
        }

        public class TypeList
        {
            public string InventoryType { get; set; }
        }

        public class SortBrandList : IComparer<BrandList>
        {
            /// <summary>
            /// Same ordering and null rule as SortDivisionList, applied to InventoryCategory.
            /// </summary>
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

        //Inventory Lookup

        public class InvlookupList
        {
            /// <summary>
            /// Every property is a string, which matters to InventoryLookupExpressionBuilder: a
            /// filter on any of them needs a string Value.
            /// </summary>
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

        //Quick Lkp

        public class ItemPriceCheck
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double SellingPrice { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }
        }

        //Quick PriceCheck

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

        //Sorters

        public class InvlookupSortByItemCode : IComparer<InvlookupList>
        {
            /// <summary>
            /// Sorts lookup rows by ItemCode. Like the other comparers it compares by culture and
            /// throws when x's key is null.
            /// </summary>
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.ItemCode.CompareTo(y.ItemCode);
            }
        }

        public class InvlookupSortByDescription : IComparer<InvlookupList>
        {
            /// <summary>
            /// Same rule as the ItemCode sorter, applied to Description.
            /// </summary>
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.Description.CompareTo(y.Description);
            }
        }

        public class InvlookupSortByBarcode : IComparer<InvlookupList>
        {
            /// <summary>
            /// Same rule as the ItemCode sorter, applied to Barcode.
            /// </summary>
            public int Compare(InvlookupList x, InvlookupList y)
            {
                return x.Barcode.CompareTo(y.Barcode);
            }
        }

        public enum FilterType
        {
            Group,
            Type,
            Brand
        }

        public class Filter
        {
            /// <summary>
            /// Must match an InvlookupList property name exactly, including case, because
            /// Expression.Property looks the property up by name and throws ArgumentException when
            /// it is not found.
            /// </summary>
            public string PropertyName { get; set; }
            public Object Value { get; set; }
        }

        public class InventoryLookupExpressionBuilder
        {

            /// <summary>
            /// Returns a compiled delegate rather than an expression tree. The predicate therefore
            /// runs in memory over InvlookupList objects, for example through Enumerable.Where, and
            /// LINQ to SQL cannot translate it into SQL.
            /// </summary>
            public static Func<InvlookupList, bool> Build(IList<Filter> filters)
            {
                // Every equality test shares this one parameter t, so all of them read the same
                // row.
                ParameterExpression param = Expression.Parameter(typeof(InvlookupList), "t");

                Expression exp = null;

                // One or two filters are combined directly, and the caller's list is left as it
                // was.
                if (filters.Count == 1)
                {
                    exp = GetExpression(param, filters[0]);
                }
                else if (filters.Count == 2)
                {
                    exp = GetExpression(param, filters[0], filters[1]);
                }
                else
                {
                    // With three or more filters the loop uses up the list, taking two filters at
                    // a time and removing them, so the caller's list is empty on return. Example
                    // with five filters A to E: the first pass builds A&&B and leaves three; the
                    // second adds C&&D and leaves one, which is ANDed on and removed. The result
                    // is ((A&&B)&&(C&&D))&&E.
                    while (filters.Count > 0)
                    {
                        var f1 = filters[0];
                        var f2 = filters[1];

                        if (exp == null)
                        {
                            exp = GetExpression(param, filters[0], filters[1]);
                        }
                        else
                        {
                            exp = Expression.AndAlso(exp, GetExpression(param, filters[0], filters[1]));
                        }

                        // Remove deletes the first occurrence of each object and shifts the rest
                        // down, so the next pass again reads indexes 0 and 1.
                        filters.Remove(f1);
                        filters.Remove(f2);

                        // A leftover odd filter is attached here because each pass reads two
                        // items. ANDing it on and clearing the list is what ends the loop.
                        if (filters.Count == 1)
                        {
                            exp = Expression.AndAlso(exp, GetExpression(param, filters[0]));
                            filters.RemoveAt(0);
                        }
                    }
                }

                if (exp == null)
                {
                    exp = Expression.Constant(true);
                }

                // Compile turns the tree into a delegate once, so a predicate built for one filter
                // set can be reused across many rows without being rebuilt.
                return Expression.Lambda<Func<InvlookupList, bool>>(exp, param).Compile();
            }

            /// <summary>
            /// Builds t.PropertyName == Value. Expression.Constant takes Value's runtime type, and
            /// Expression.Equal needs that type to match the property's type. For string properties
            /// the test uses string's == operator, which is ordinal and case-sensitive, so a filter
            /// value of "abc" does not match "ABC".
            /// </summary>
            private static Expression GetExpression(ParameterExpression param, Filter filter)
            {
                MemberExpression member = Expression.Property(param, filter.PropertyName);
                ConstantExpression constant = Expression.Constant(filter.Value);
                return Expression.Equal(member, constant);
            }

            /// <summary>
            /// Joins the two tests with short-circuit AND, so the second test is not evaluated when
            /// the first is false.
            /// </summary>
            private static BinaryExpression GetExpression(ParameterExpression param, Filter filter1, Filter filter2)
            {
                Expression bin1 = GetExpression(param, filter1);
                Expression bin2 = GetExpression(param, filter2);
                return Expression.AndAlso(bin1, bin2);
            }

        }

        //POS Comp

        public class AssemblyItems
        {
            public string _AssPartNumber { get; set; }
            public string _PartNumber { get; set; }
            public string _Description { get; set; }
            public double _Qty { get; set; }
            public double _Cost { get; set; }
            public double _Total { get; set; }
            public string _WareHouse { get; set; }
        }

        //Update Weighted Cost

        public class WeightedCostBreakdown
        {
            /// <summary>
            /// Contributions starts as an empty list, so callers can add to it straight away, and a
            /// breakdown with no GRVs enumerates as empty rather than null.
            /// </summary>
            public double WeightedCost { get; set; }
            public List<GRVContribution> Contributions { get; set; } = new List<GRVContribution>();
            public double TotalQtyConsidered { get; set; }
            public double TotalCostConsidered { get; set; }
        }

        public class GRVContribution
        {
            public string GRVNumber { get; set; }
            public DateTime DeliveryDate { get; set; }
            public double Qty { get; set; }
            public double Price { get; set; }

            /// <summary>
            /// Worked out again on every read from Qty and Price, then rounded to two decimals with
            /// Math.Round's default midpoint-to-even rounding. For example, Qty 2 and Price 1.333
            /// give 2.666, which becomes 2.67. Changing Qty or Price changes LineCost at once,
            /// because nothing is stored.
            /// </summary>
            public double LineCost => Math.Round(Qty * Price, 2);
        }
        
        public class WCList
        {
            public double LineQty { get; set; }
            public double LineCost { get; set; }
            public int Index { get; set; }

        }

        public class WCGRVList
        {
            public double Qty { get; set; }
            public double Price { get; set; }
            public DateTime GRVDate { get; set; }
            public double LineDisc { get; set; }
            public double TotalDisc { get; set; }
        }

        public static class NormalDistributionConfidenceCalculator
        {
            /// <summary>
            /// Each method passes its arguments unchanged to the Statistics method of the same name
            /// and returns that result, so the accepted argument ranges and error behaviour are
            /// those of Statistics.
            /// </summary>
            public static double InverseNormalDistribution(double probability, double min, double max)
            {
                return Statistics.InverseNormalDistribution(probability, min, max);
            }

            public static double NormInv(double probability)
            {
                return Statistics.NormInv(probability);
            }

            public static double NormInv(double probability, double mean, double sigma)
            {
                return Statistics.NormInv(probability, mean, sigma);
            }
        }

        /// <summary>
        /// Keeps own-stock and consignment quantities in separate on-hand and on-order fields. No
        /// combined total is stored here, so any total across both has to be added up by the code
        /// that uses the record.
        /// </summary>
        public class SupplierInventory
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string InventoryGroup { get; set; }

            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }

            public double LastRecCost { get; set; }
            public double OnHandQty { get; set; }
            public double OnOrderQty { get; set; }

            public double ConsOnHandQty { get; set; }
            public double ConsOnOrderQty { get; set; }

            public double Units { get; set; }
            public double UnitCost { get; set; }
            public double CurrentSelling { get; set; }
            public double CurrentMarkUp { get; set; }
            public double SuggestedRetail { get; set; }
        }

        public class InventoryList
        {
            public string PartNumber { get; set; }
            public string Desc { get; set; }
            public string Barcode { get; set; }
        }

        public class AvgMarkupList
        {
            public double LastRecCost { get; set; }
            public double UnitPrice { get; set; }
            public string TaxType { get; set; }
        }

        public class GTBList
        {
            public string Groups { get; set; }
            public string Types { get; set; }
            public string Brands { get; set; }
            public string Calibre { get; set; }
        }

        public class GBSelectedList
        {
            public string ItemCode { get; set; }
        }

        //End of INVENTORY data

        //Stock Adjust

        public class CodeTypeList
        {
            public string CodeType { get; set; }
        }

        public class ItemCountList
        {
            public string ItemCode { get; set; }
            public string InventoryType { get; set; }
        }
        
        /// <summary>
        /// Qty and ConsQty keep own and consignment quantities apart, matching the on-hand and
        /// consignment split used by the other stock records in this class.
        /// </summary>
        public class rptStockAdjust
        {
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Desc { get; set; }
            public string Type { get; set; }
            public double Qty { get; set; }
            public double ConsQty { get; set; }
            public double Price { get; set; }
            public double Cost { get; set; }
        }

        //Inventory Attributes

        public class InvCodeMaintList
        {
            /// <summary>
            /// LSDate is a non-nullable DateTime, so an item with no such date reads as
            /// DateTime.MinValue rather than null.
            /// </summary>
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }
            public double SDCost { get; set; }
            public double UnitPrice { get; set; }
            public double TotalOH { get; set; }
            public double TotalCons { get; set; }
            public double Units { get; set; }
            public double UnitCost { get; set; }
            public double CurrentMarkUp { get; set; }
            public double SuggestedRetail { get; set; }
            public string Calibre { get; set; }
            public DateTime LSDate { get; set; }
            public bool MasterAction { get; set; }
        }

        //End of Inventory Attributes

        //Add New Warehouse at Inventory

        public class GroupWarehouse
        {
            public string Warehouse { get; set; }
            public string BranchCode { get; set; }
        }
        
        //Inventory Transfer

        public class InvWarehouseItem
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Warehouse { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }
        }

        /// <summary>
        /// A private nested type, so only code inside InventoryDLLINQ, in any of its partial
        /// declarations, can create or read it.
        /// </summary>
        private class CodeUse
        {
            public string Kind { get; set; }
            public string Owner { get; set; }
        }


        //inventory snapshot

        public class SnapshotInvItem
        {
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            public double LRCost { get; set; }
            public double SellingPrice { get; set; }
        }


        //simple list

        public class InvSnapshot
        {
            /// <summary>
            /// Unlike SnapshotInvItem, this record carries a Warehouse and the own and consignment
            /// quantities, and it calls the price UnitPrice rather than SellingPrice, so mapping
            /// between the two must rename that field.
            /// </summary>
            public string ItemCode { get; set; }
            public string Warehouse { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvCategory { get; set; }
            public double OHQty { get; set; }
            public double ConsOHQty { get; set; }
            public double LRCost { get; set; }
            public double UnitPrice { get; set; }
        }
        //end of simple list

        //end of inventory snapshot

        public class ThreeSuggestions
        {
            /// <summary>
            /// Counted is an int, unlike the double quantities used elsewhere in this class.
            /// </summary>
            public string ThisItemCode { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public int Counted { get; set; }
        }
    }
}
