/*
 * Inventory data access for a point-of-sale database: each public static method opens its own
 * MelvinixDataContext, runs one query or update and disposes the context, so no state is kept
 * between calls. Lead-time forecasting chains these methods: CalcLeadTimeDemand pulls monthly
 * invoice and credit quantities for past months and uses caller-supplied statistics for the rest,
 * and StandardDeviation can then summarise such a series. Markup methods compare tax-stripped
 * selling prices with last received cost. The ammunition checks and code-link maintenance read or
 * write configuration tables, and the wholesale repricing path finishes in RoundSell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Web.UI.WebControls;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Sums invoiced quantity of one part over invoice lines joined to their headers on
        /// InvoiceNumber, counting only closed, uncancelled invoices whose ClosedDate falls in the
        /// range, both ends included.
        /// </summary>
        public static double GetInvoiceQtyForPeriod(DateTime FromDate, DateTime ToDate, string Itemcode)
        {
            double InvoiceQty = 0;

            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    var CNLines = dbContext.InvoiceLines;
                    var CNHeaders = dbContext.InvoiceHeaders;

                    // Key selectors for the join are typed as expressions so the whole join,
                    // filter and sum are translated into one SQL statement.
                    Expression<Func<InvoiceLine, string>> InvNumberNL = CNL => CNL.InvoiceNumber;
                    Expression<Func<InvoiceHeader, string>> InvnumberNH = CNH => CNH.InvoiceNumber;

                    // When no line matches, SQL SUM yields null, which LINQ to SQL cannot assign
                    // to a double and throws; the catch then returns 0, as it does for any other
                    // error.
                    InvoiceQty = CNLines.Join(CNHeaders, InvNumberNL, InvnumberNH, (CNL, CNH) => new { CNL, CNH })
                                        .Where(x => x.CNH.ClosedDate >= FromDate && x.CNH.ClosedDate <= ToDate &&
                                               x.CNL.PartNumber == Itemcode && x.CNH.TransactionClosed == true && x.CNH.Cancelled == false)
                                        .Select(x => (double)x.CNL.Quantity).Sum();
                }
            }
            catch (Exception)
            {
                return InvoiceQty;
            }

            return InvoiceQty;
        }

        /// <summary>
        /// Builds twelve monthly demand figures, each scaled by the growth percentage and rounded
        /// to whole units; Stats must hold at least twelve values when any month falls back to it.
        /// </summary>
        public static double[] CalcLeadTimeDemand(int LeadTimeMonths, double[] Stats, double GrowthPerc, DateTime ToDate, string ItemCode)
        {
            double[] LTDemands = new double[12];

            // Number of months, counted from ToDate, that use recorded sales: one less than the
            // month count General.YearMonthDiff reports between ToDate and now.
            int MonthsBeforeToday = General.YearMonthDiff(ToDate, DateTime.Now).TotalMonths - 1;
            DateTime FDate = ToDate;
            DateTime TDate = ToDate.AddMonths(1);

            // Converts a percentage to a factor part, e.g. 5 becomes 0.05 and every demand is
            // multiplied by 1.05.
            GrowthPerc = GrowthPerc / 100;

            for (int i = 0; i < 12; i++)
            {
                // The first MonthsBeforeToday slots use actual history; every later slot uses
                // Stats.
                if (MonthsBeforeToday > 0)
                {
                    double InvQty = GetInvoiceQtyForPeriod(FDate, TDate, ItemCode) - GetInvoiceQtyForPeriod(TDate, TDate, ItemCode);
                    double CredQty = GetCreditQtyForPeriod(FDate, TDate, ItemCode) - GetCreditQtyForPeriod(TDate, TDate, ItemCode);

                    // Net demand is invoiced minus credited quantity, e.g. 20 invoiced and 2
                    // credited at 5% growth gives 18 × 1.05 = 18.9.
                    LTDemands[i] = (InvQty - CredQty) * (1 + GrowthPerc);

                    MonthsBeforeToday--;
                    // Windows move forward one calendar month at a time, the end of one window
                    // becoming the start of the next.
                    FDate = TDate;
                    TDate = FDate.AddMonths(1);
                }
                else
                {
                    LTDemands[i] = (Stats[i]) * (1 + GrowthPerc);

                    // A zero forecast month is replaced by a tenth of nearby statistics so the
                    // month does not plan for nothing.
                    if (LTDemands[i] == 0)
                    {
                        // Middle months use this month plus the next: Stats[3] = 0, Stats[4] = 30
                        // at 5% growth gives (0 + 30) / 10 × 1.05 = 3.15; the first month uses
                        // only the next value and the last only the previous one.
                        if ((i > 0) && (i < 11))
                        {
                            LTDemands[i] = ((Stats[i] + Stats[i + 1]) / 10) * (1 + GrowthPerc);
                        }
                        if (i == 0)
                        {
                            LTDemands[i] = ((Stats[i + 1]) / 10) * (1 + GrowthPerc);
                        }
                        if (i == 11)
                        {
                            LTDemands[i] = ((Stats[i - 1]) / 10) * (1 + GrowthPerc);
                        }
                    }
                }
                // Math.Round with no mode rounds halves to even, so 18.9 becomes 19 and 2.5
                // becomes 2.
                LTDemands[i] = Math.Round(LTDemands[i], 0);
            }
            return LTDemands;
        }

        /// <summary>
        /// Sample standard deviation computed in one pass from the running sum and sum of squares.
        /// </summary>
        public static double StandardDeviation(double[] data)
        {
            double total = 0;
            double squares = 0;

            for (int i = 0; i < data.Length; i++)
            {
                double num = data[i];
                total = total + num;
                squares = squares + (num * num);
            }
            // Applies sqrt((Σx² − (Σx)²/n) / (n − 1)); for {2, 4, 6}: 56 − 144/3 = 8, 8 / 2 = 4,
            // result 2.
            return (Math.Sqrt((squares - ((total * total) / data.Length)) * (1.0 / (data.Length - 1))));
        }

        /// <summary>
        /// Lists inventory items matching the supplier and optional group, type and brand filters,
        /// ordered by item code, with unit cost and current markup worked out per item.
        /// </summary>
        public static List<InventoryDLLINQ.SupplierInventory> GetSupplierInventoryItems(string SupplierNumber, string Group, string Type,
                                                                                        string Brand, bool AnySupplier)
        {
            List<TaxType> TaxTypeList = new List<TaxType>();
            TaxTypeList = AppSession.TaxTypes;

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                // Runs at once against the whole Inventory table, not only the filtered rows, so
                // the UnitCost division below never divides by a zero or null unit count.
                dbContext.ExecuteCommand("UPDATE Inventory set Units = 1 where Units = 0 OR Units IS NULL");

                // Starts from an always-true predicate and adds one condition per active filter;
                // all comparisons are trimmed and case-insensitive.
                var wherePred = PredicateBuilder.True<Inventory>();

                if (AnySupplier == false)
                {
                    wherePred = wherePred.And(I => I.Supplier.ToUpper().Trim() == SupplierNumber.ToUpper().Trim()); 
                }

                // "*" or an empty string means no filter on that field.
                if (Group != "*" && Group != "")
                {
                    wherePred = wherePred.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim()); 
                }

                if (Type != "*" && Type != "")
                {
                    wherePred = wherePred.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                }

                if (Brand != "*" && Brand != "")
                {
                    wherePred = wherePred.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim()); 
                }

                // Rows with an empty part number are left out.
                wherePred = wherePred.And(I => I.PartNumber != string.Empty);

                var SupItems = new List<InventoryDLLINQ.SupplierInventory>();

                var Items = dbContext.Inventories.Where(wherePred);
                SupItems = Items.Select(Inv => new InventoryDLLINQ.SupplierInventory
                {
                    ItemCode = Inv.PartNumber,
                    Description = Inv.Description,
                    InventoryGroup = Inv.InventoryGroup,
                    InventoryType = Inv.InventoryType,
                    InventoryCategory = Inv.InventoryCategory,
                    LastRecCost = (double)Inv.LastReceivedCost,
                    OnHandQty = (double)Inv.OnHandQty,
                    OnOrderQty = (double)Inv.OnOrderQty,
                    ConsOnHandQty = (double)Inv.ConsOHQty,
                    ConsOnOrderQty = (double)Inv.ConsOOQty,
                    Units = (double)Inv.Units,
                    UnitCost = (double)Inv.LastReceivedCost / (double)Inv.Units,
                    CurrentSelling = (double)Inv.UnitPrice,
                    CurrentMarkUp = 0,
                    SuggestedRetail = (double)Inv.UnitPrice
                }).OrderBy(x => x.ItemCode).ToList();

                // Markup needs the item's tax rate, which comes from GetItemTAXPercentage in
                // memory, so it is filled in after the SQL projection.
                foreach (InventoryDLLINQ.SupplierInventory si in SupItems)
                {
                    //- Avg Markup
                    double fxRate = Convert.ToDouble(InventoryDLLINQ.GetItemTAXPercentage(si.ItemCode, TaxTypeList));

                    // With tax, the selling price is first stripped of it: price 115, tax 15, cost
                    // 80 gives 115 / 1.15 = 100, then (100 − 80) / 80 × 100 = 25.00; with no tax
                    // the price is used as it is.
                    si.CurrentMarkUp = ((fxRate > 0) ? Math.Round((si.CurrentSelling / ((fxRate/100) + 1) - si.LastRecCost) / si.LastRecCost * 100, 2) :
                                                       Math.Round((si.CurrentSelling - si.LastRecCost) / si.LastRecCost * 100, 2));
                    // Unit cost is rounded only after the SQL projection, to two decimals for
                    // display.
                    si.UnitCost = Math.Round(si.UnitCost, 2);
                }

                return SupItems;
            }
        }

        /// <summary>
        /// Lists part number, barcode and description of items matching the filters and the exact
        /// Deleted and Discontinued flags, excluding web-active items; exceptions are rethrown.
        /// </summary>
        public static List<InventoryList> GetInventoryList(string Division, string Group, string Type, string Brand, bool Discontinued, bool Deleted)
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    var wherePred = PredicateBuilder.True<Inventory>();
                    var InvWHPred = PredicateBuilder.True<InventoryWarehouse>();

                    // Division filters warehouse rows, while group, type and brand filter
                    // inventory rows; inputs are trimmed before the "*" or empty check.
                    if (Division.Trim() != "*" && Division.Trim() != "")
                    {
                        InvWHPred = InvWHPred.And(I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());
                    }

                    if (Group.Trim() != "*" && Group.Trim() != "")
                    {
                        wherePred = wherePred.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                    }

                    if (Type.Trim() != "*" && Type.Trim() != "")
                    {
                        wherePred = wherePred.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                    }

                    if (Brand.Trim() != "*" && Brand.Trim() != "")
                    {
                        wherePred = wherePred.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                    }

                    var _list = new List<InventoryList>();

                    var _tblInv = dbContext.Inventories.Where(wherePred);
                    var _tblIW = dbContext.InventoryWarehouses.Where(InvWHPred);

                    Expression<Func<Inventory, string>> InvNumberII = Inv => Inv.PartNumber;
                    Expression<Func<InventoryWarehouse, string>> InvNumberII2 = InvWH => InvWH.PartNumber;

                    // The inner join returns one row per matching warehouse record, so an item
                    // stocked in several matching warehouses is listed once for each.
                    return _tblInv.Join(_tblIW, InvNumberII, InvNumberII2, (Inv, InvWH) => new { Inv, InvWH })
                                 .Where(x => x.Inv.Deleted == Deleted && x.Inv.Discontinued == Discontinued && x.Inv.WebActive == false)
                                 .Select(x => new InventoryList
                                 {
                                     PartNumber = x.Inv.PartNumber,
                                     Barcode = x.Inv.Barcode,
                                     Desc = x.Inv.Description
                                 }).OrderBy(x => x.PartNumber).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Average markup of all active, non-discontinued, non-web items with exactly this group,
        /// type and brand, compared case-insensitively without trimming; Division does not take
        /// part in the query.
        /// </summary>
        public static double GetGTBAvgMarkup(string Division, string Group, string Type, string Brand, List<TaxType> TaxTypeList)
        {
            double AvgMarkup = 0;
            // Starting value only; it is overwritten from TaxTypeList for every item before use.
            decimal fxRate = 14;
            double LastRecCost = 0;
            double UntPrice = 0;
            // Decides whether stored unit prices include tax and so must be divided down before
            // comparing with cost.
            bool GTBRetailIncl = FinancialDLLinq.GetRetailPriceInclusive();

            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    var AvgList = new List<AvgMarkupList>();

                    // Only cost, price and tax type are fetched; averaging happens in memory.
                    AvgList = dbContext.Inventories.Where(x => x.InventoryGroup.ToUpper() == Group.ToUpper() && x.InventoryType.ToUpper() == Type.ToUpper() && x.InventoryCategory.ToUpper() == Brand.ToUpper()).Where(Inv => Inv.Deleted == false && Inv.Discontinued == false && Inv.WebActive == false)
                                .Select(Inv => new AvgMarkupList
                                {
                                    LastRecCost = (double)Inv.LastReceivedCost,
                                    UnitPrice = (double)Inv.UnitPrice,
                                    TaxType = Inv.TaxType
                                }).ToList();

                    foreach (AvgMarkupList avg in AvgList)
                    {
                        string TaxType = avg.TaxType;

                        //- Get PriceFX
                        fxRate = Convert.ToDecimal((TaxTypeList.Where(x => x.TType == TaxType).Select(x => x.Percentage)).Single());
                        // Single throws unless exactly one TaxTypeList entry has the item's tax
                        // type, and the exception is rethrown to the caller.
                        if (GTBRetailIncl == true)
                        {
                            UntPrice += avg.UnitPrice / (Convert.ToDouble(fxRate)  / 100 + 1);
                        }
                        else
                        {
                            UntPrice += avg.UnitPrice;
                        }
                        LastRecCost += avg.LastRecCost;
                    }

                    // Price and cost are averaged separately and the markup is taken on the
                    // averages; with no matching items both become 0/0, so the result is NaN.
                    LastRecCost = LastRecCost / AvgList.Count;
                    UntPrice = UntPrice / AvgList.Count;

                    // E.g. tax-inclusive prices 115 and 230 at 15% average 150, costs 100 and 140
                    // average 120, giving (150 − 120) / 120 × 100 = 25.00.
                    AvgMarkup = Math.Round((UntPrice - LastRecCost) / LastRecCost * 100, 2);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return AvgMarkup;
        }

        public static bool IsMinGPEnabled()
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    // Reads the flag from the first parameter row; FirstOrDefault yields false
                    // when the table is empty.
                    return dbContext.InventoryParameters.Select(IP => IP.EnableMinGP).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static double GetMinGP()
        {
            double MinGP = 0;
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    // Single requires exactly one parameter row, otherwise the exception is
                    // rethrown.
                    MinGP = dbContext.InventoryParameters.Select(IP => IP.MinGPPerc).Single();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return MinGP;
        }

        public static bool IsBranchesEnabled()
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    // Returns UserFieldB2 of the first parameter row, or false if there is none;
                    // IsAliasesEnabled reads UserFieldB3 the same way.
                    return dbContext.InventoryParameters.Select(IP => IP.UserFieldB2).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool IsAliasesEnabled()
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    return dbContext.InventoryParameters.Select(IP => IP.UserFieldB3).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool AllowNegativeStocksale()
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    return dbContext.InventoryParameters.Select(IP => IP.AllowBelowZeroQty).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool AllowZeroSelling()
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    return dbContext.InventoryParameters.Select(IP => IP.AllowZeroSelling).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the AccountNumber of the warehouse whose short name matches case-insensitively.
        /// </summary>
        public static string GetWarehouseBranchCode(string Warehouse)
        {
            string BranchCode = "NA";

            try
            {
                using (MelvinixDataContext dbcontext = new MelvinixDataContext())
                {
                        // Single throws when there is no match or more than one; the empty catch
                        // then leaves the "NA" default, which is also returned on any other error.
                        BranchCode = dbcontext.WareHouses
                                             .Where(IP => IP.WarehouseShortName.ToUpper() == Warehouse.ToUpper())
                                             .Select(IP => IP.AccountNumber)
                                             .Single();
                }
            }
            catch (Exception)
            {   
            }

            return BranchCode;
        }

        /// <summary>
        /// Reports whether the item matches any FAAmmoConfig row, issuing one query per row until
        /// the first match.
        /// </summary>
        public static bool IsItemInGTBAmmo(string ItemCode)
        {
            bool blnRes = false;
            Expression<Func<Inventory, bool>> wherePred; 

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                List<FAAmmoConfig> CodesGT = new List<FAAmmoConfig>();

                foreach (FAAmmoConfig c in dbContext.FAAmmoConfigs.ToList())
                {
                    wherePred = PredicateBuilder.True<Inventory>();

                    // A "*" in a config column places no condition on that field, so a row of all
                    // "*" matches every item.
                    if (c.AMMOGroup != "*")
                    {
                        wherePred = wherePred.And(I => I.InventoryGroup.ToUpper().Trim() == c.AMMOGroup.ToUpper().Trim());
                    }

                    if (c.AMMOType != "*")
                    {
                        wherePred = wherePred.And(I => I.InventoryType.ToUpper().Trim() == c.AMMOType.ToUpper().Trim());
                    }

                    if (c.AMMOBrand != "*")
                    {
                        wherePred = wherePred.And(I => I.InventoryCategory.ToUpper().Trim() == c.AMMOBrand.ToUpper().Trim());
                    }

                    wherePred = wherePred.And(I => I.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim());

                    var res = dbContext.Inventories.Where(wherePred).Select(Inv => Inv).FirstOrDefault();
                    // The part number condition narrows each query to the single item, so any
                    // returned row means this config covers it.
                    blnRes = (res != null);

                    if (blnRes == true)
                    {
                        return blnRes;
                    }
                }
            }
            return blnRes;
        }

        /// <summary>
        /// Collects every part number covered by any FAAmmoConfig row, using the caller's context,
        /// so membership can be tested in memory instead of one query per config per item.
        /// </summary>
        public static HashSet<string> BuildAmmoPartNumbers(MelvinixDataContext db)
        {
            // Pull configured groups/types/brands from FAAmmoConfig table
            var configs = db.FAAmmoConfigs.ToList();
            // Entries are stored trimmed and upper-cased in a case-insensitive set, so parts
            // matched by several configs appear once.
            var ammoParts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var config in configs)
            {
                var wherePred = PredicateBuilder.True<Inventory>();

                if (config.AMMOGroup != "*")
                    wherePred = wherePred.And(
                        i => i.InventoryGroup.ToUpper().Trim() == config.AMMOGroup.ToUpper().Trim());

                if (config.AMMOType != "*")
                    wherePred = wherePred.And(
                        i => i.InventoryType.ToUpper().Trim() == config.AMMOType.ToUpper().Trim());

                if (config.AMMOBrand != "*")
                    wherePred = wherePred.And(
                        i => i.InventoryCategory.ToUpper().Trim() == config.AMMOBrand.ToUpper().Trim());

                var items = db.Inventories
                              .Where(wherePred)
                              .Select(i => i.PartNumber)
                              .ToList();

                // Adds each part number matched by the current config row, using the same "*"
                // rules as IsItemInGTBAmmo.
                foreach (var pn in items)
                    ammoParts.Add(pn.Trim().ToUpper());
            }

            return ammoParts;
        }

        /// <summary>
        /// Inserts one group and type link row; this method does not look for an existing pair
        /// before inserting.
        /// </summary>
        public static void InsertCodeLinksGT(string InventoryType, string InventoryGroup)
        {
            CodeLinksGT c = new CodeLinksGT();

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                c.InventoryGroup = InventoryGroup;
                c.InventoryType = InventoryType;

                // Nothing is written until SubmitChanges; InsertCodeLinksTB below follows the same
                // steps for type and brand.
                dbContext.CodeLinksGTs.InsertOnSubmit(c);                
                dbContext.SubmitChanges();
            }
        }

        public static void InsertCodeLinksTB(string InventoryType, string InventoryBrand)
        {
            CodeLinksTB c = new CodeLinksTB();

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                c.InventoryType = InventoryType;
                c.InventoryBrand = InventoryBrand;

                dbContext.CodeLinksTBs.InsertOnSubmit(c);
                dbContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Deletes every link row for the exact type and group pair; any error is swallowed, so
        /// callers get no sign of failure.
        /// </summary>
        public static void DeleteInventoryCodeGT(string InvType, string InvGroup)
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    // The {0} and {1} placeholders become SQL parameters; null inputs are sent as
                    // empty strings and so match only rows holding empty values.
                    dbContext.ExecuteCommand("DELETE FROM CodeLinksGT WHERE InventoryType = {0} AND InventoryGroup = {1}", InvType ?? "", InvGroup ?? "");
                }
            }
            catch (Exception)
            {   
            }
        }

        public static void DeleteInventoryCodeTB(string InvType, string InvBrand)
        {
            try
            {
                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    dbContext.ExecuteCommand("DELETE FROM CodeLinksTB WHERE InventoryType = {0} AND InventoryBrand = {1}", InvType ?? "", InvBrand ?? "");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks the first item with exactly this part number as discontinued and no longer
        /// web-active, stamping LastActionDate; only the changed columns are written by
        /// SubmitChanges.
        /// </summary>
        public static void UpdateItemDiscontinued(string ItemCode)
        {
            Inventory CurInvItem = new Inventory();

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                CurInvItem = dbContext.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();
                if (CurInvItem == null) return;
                CurInvItem.Discontinued = true;
                CurInvItem.WebActive = false;
                CurInvItem.LastActionDate = DateTime.Now;
                dbContext.SubmitChanges();
            }

        }

        /// <summary>
        /// Reprices the wholesale price from the last received cost, keeping the percentage the
        /// current wholesale price has over OrigCost; items with no positive wholesale price or
        /// original cost are left unchanged.
        /// </summary>
        public static void UpdateItemWholesalePrice(string ItemCode, double OrigCost)
        {
                Inventory CurInvItem = new Inventory();

                using (MelvinixDataContext dbContext = new MelvinixDataContext())
                {
                    CurInvItem = dbContext.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();
                    if (CurInvItem == null || !CurInvItem.LastReceivedCost.HasValue) return;

                    double WSP = CurInvItem.WholesalePrice.GetValueOrDefault();
                    double LastCost = CurInvItem.LastReceivedCost.Value;

                    if (WSP > 0 && OrigCost > 0)
                    {
                        // Percentage is taken on OrigCost: WSP 50 and OrigCost 40 give
                        // (50 − 40) / 40 × 100 = 25.00.
                        double CurMarkUp = Math.Round((((WSP) - (OrigCost)) / (OrigCost)) * 100, 2);
                        double UpdPrice = 0;

                        // Applied to last cost: 45 × 1.25 = 56.25, which RoundSell turns into 59 and
                        // is then stored as 59.00.
                        UpdPrice = LastCost * (CurMarkUp / 100 + 1);
                        UpdPrice = RoundSell(UpdPrice);

                        CurInvItem.WholesalePrice = Convert.ToInt32(Math.Round(UpdPrice, 2));
                        CurInvItem.LastActionDate = DateTime.Now;
                        dbContext.SubmitChanges();
                    }
                }

        }

        /// <summary>
        /// Rounds a selling price: up to 10 to the nearest 0.50, above 10 to the nearest ten less
        /// one.
        /// </summary>
        public static double RoundSell(double price)
        {
            decimal underTen = (decimal)price;
            decimal Five = new decimal(0.5);
            Double newSellPrice = 0;

            // Decimal arithmetic is used here so the modulo by 0.5 has no binary rounding error.
            if (price <=10)
            {

                // Remainders of 0.25 or more round up: 7.30 has remainder 0.30 and becomes 7.50,
                // 7.20 has 0.20 and becomes 7.00.
                newSellPrice = (double)(underTen - (underTen % Five) + ((underTen % Five) < (Five / 2) ? 0 : Five));
            }
            else
            {
                // Math.Round rounds halves to even: 54 → 5.4 → 5 → 49, 65 → 6.5 → 6 → 59, 75 → 7.5
                // → 8 → 79, and 12 → 1.2 → 1 → 9.
                newSellPrice = Math.Round((price / 10), 0) * 10 - 1;
            }
                                                                     
                   
            return newSellPrice;
        }

        /// <summary>
        /// Clears the discontinued flag and stamps LastActionDate but leaves WebActive as it is, so
        /// an item hidden by UpdateItemDiscontinued stays WebActive false here.
        /// </summary>
        public static void UpdateItemDiscontinuedFalse(string ItemCode)
        {
            Inventory CurInvItem = new Inventory();

            using (MelvinixDataContext dbContext = new MelvinixDataContext())
            {
                CurInvItem = dbContext.Inventories.Where(T => T.PartNumber == ItemCode).FirstOrDefault();
                if (CurInvItem == null) return;
                CurInvItem.Discontinued = false;
                CurInvItem.LastActionDate = DateTime.Now;
                dbContext.SubmitChanges();
            }

        }
    }
}
