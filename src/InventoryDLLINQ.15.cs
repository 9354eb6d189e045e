using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MelvinixAccount.Classes.TaxTypes;
using MelvinixCore.Classes;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        #region Optimal Stock Level Tools

        public static double GetInvoiceQtyForPeriod(DateTime FromDate,DateTime ToDate, string Itemcode)
        {
                var SalesQty = 0.0;
            try
            {
                 
                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    var SalesLines = db.InvoiceLines;
                    var SalesHeaders = db.InvoiceHeaders;

                    SalesQty = SalesLines.Join(SalesHeaders,
                                                        CNL => CNL.InvoiceNumber,
                                                        CNH => CNH.InvoiceNumber,
                                                        (CNL, CNH) => new { CNL, CNH }).Where(d => (d.CNH.ClosedDate >= FromDate && d.CNH.ClosedDate <= ToDate && d.CNL.PartNumber == Itemcode) && d.CNH.TransactionClosed == true && d.CNH.Cancelled == false).Select(d => (double)d.CNL.Quantity).Sum();

                }
            }
            catch (Exception)
            {
                return SalesQty;
            }
            return SalesQty;
        }

        public static double ComputeServicelevel(double LeadTime, double GrossMargin)
        {

            // z = sqrt(2*ln(GM*own/LT/hs/sqrt(2*pi)))
            System.Double GM3 = 0;
            GM3 = GrossMargin * 3;
            System.Double Log;
            // Worked number: a LeadTime of 30 gives 30 / 30 / 365 = 1/365, about 0.00274. With a
            // GrossMargin of 0.4, GM3 = 1.2 and the ratio is 1.2 * 365 / 2.5066, about 174.7.
            // ln(174.7) is about 5.16, sqrt(10.33) is about 3.21, and NORMSDIST of that is about
            // 0.9993.
            Log = LeadTime / 30 / 365;
            System.Double SquareRoot;
            System.Double constant = 2.50662827;
            // 2.50662827 is sqrt(2*pi). If GM3 / Log / constant is at most 1, its log is zero or
            // negative and Math.Sqrt returns NaN, so the service level comes back as NaN. A
            // LeadTime of 0 makes Log zero and the ratio infinite, which gives NORMSDIST(infinity)
            // = 1.
            SquareRoot = GM3 / Log / constant;

            return NORMSDIST(Math.Sqrt(2 * Math.Log(SquareRoot)));
        }


        /// <summary>
        /// Returns exactly 12 monthly quantities, each rounded to whole units. Stats must hold at
        /// least 12 values, because slots 0 to 11 are indexed directly, including i+1 and i-1.
        /// GrowthPerc is a percentage, so 10 means +10%.
        /// </summary>
        public static double[] CalcLeadTimeDemand(int LeadTimeMonths,
                                                double[] Stats,
                                                double GrowthPerc,
                                                DateTime ToDate,
                                                string ItemCode)
        {
            double[] Forecast_Qty = new double[12];                        
            // ToMonth is the count of whole months between ToDate and now, minus one. For that
            // many leading slots, actual sales net of credits are used. The remaining slots fall
            // back to Stats. A ToDate in the future or in the current month leaves ToMonth at 0 or
            // below, so every slot comes from Stats.
            int ToMonth = General.YearMonthDiff(ToDate,DateTime.Now).TotalMonths - 1;
            DateTime ForecastDate = ToDate;
            DateTime ForecastDateTo = ToDate.AddMonths(1);

            GrowthPerc = GrowthPerc / 100;
            for (int i = 0; i < (12); ++i)
            {

                if (ToMonth > 0)
                {
                    var SalesQty = GetInvoiceQtyForPeriod(ForecastDate, ForecastDateTo, ItemCode);
                    var CreditQty = GetCreditQtyForPeriod(ForecastDate, ForecastDateTo, ItemCode);
                    // Net demand can be negative when credits exceed invoices for the month. The
                    // value is kept as is and is not clamped to zero.
                    Forecast_Qty[i] = (SalesQty - CreditQty) * (1+ GrowthPerc);
                    ToMonth -= 1;
                    // The windows are chained so that each month starts where the previous one
                    // ended. Both ends are inclusive in GetInvoiceQtyForPeriod, so a sale closed
                    // exactly on a boundary instant is counted in two adjacent months.
                    ForecastDate = ForecastDateTo;
                    ForecastDateTo = ForecastDate.AddMonths(1);
                }
                else
                {
                    Forecast_Qty[i] = Stats[i] * (1 + GrowthPerc);
                    // A zero month is replaced by a tenth of the neighbouring statistics so that
                    // no slot forecasts zero demand. For example, with Stats[i+1] = 40 and 0%
                    // growth, slot 0 becomes 4. A middle slot adds Stats[i], which is zero here,
                    // to Stats[i+1]; it does not use Stats[i-1].
                    if (Forecast_Qty[i] == 0)
                    {
                        if (i > 0 && i < 11)
                        {
                            Forecast_Qty[i] = ((Stats[i] + Stats[i+1])/10)*(1 + GrowthPerc);
                        }
                        if (i == 0 )
                        {
                            Forecast_Qty[i] = (Stats[i + 1]/10)*(1 + GrowthPerc);
                        }

                        if (i == 11)
                        {
                            Forecast_Qty[i] = (Stats[i - 1]/10)*(1 + GrowthPerc);
                        }                        
                    }                    
                }

                Forecast_Qty[i] = Math.Round(Forecast_Qty[i],0);
            }
            return Forecast_Qty;
        }

        /*Normsdist(x) returms the values od =normsdist*/
        public static double NORMSDIST(double z)
        {
            double N;
            double sign = 1;
            if (z < 0)
                sign = -1;
            // erf is odd, so NORMSDIST evaluates it on |z| and restores the sign. This gives
            // Phi(z) = 0.5 * (1 + erf(z / sqrt 2)). For example, z = 0 gives 0.5, and z = 1.645
            // gives about 0.95.
            N = 0.5 * (1 + sign * erf(Math.Abs(z) / Math.Sqrt(2)));
            return N;
        }
        private static double erf(double x)
        {
            // constants
            double a1 = 0.254829592;
            double a2 = -0.284496736;
            double a3 = 1.421413741;
            double a4 = -1.453152027;
            double a5 = 1.061405429;
            double p = 0.3275911;

            x = Math.Abs(x);

            // A&S formula 7.1.26
            double t = 1.0 / (1.0 + p * x);
            // Abramowitz-Stegun polynomial approximation of erf for x >= 0; absolute error is
            // within about 1.5e-7. The sign is handled by the caller, so this method always
            // returns a value in [0, 1).
            double y = 1.0 - (((((a5 * t + a4) * t) + a3) * t + a2) * t + a1) * t * Math.Exp(-x * x);

            return y;
        }

        /// <summary>
        /// All elements must be finite. On large, nearly equal values the one-pass form can lose
        /// precision and produce a tiny negative variance, and Math.Sqrt of that returns NaN.
        /// </summary>
        public static double StandardDeviation(double[] data)
        {
            double stDev = 0;
            double ex = 0;
            double ex2 = 0;
            for (int i = 0; i < data.Length; i++)
            {
                double t = data[i];
                ex += t;
                ex2 += t * t;
            }
            // Sample standard deviation, which divides by n-1. It uses the sum and sum of squares
            // in one pass. Example: {2, 4, 6} gives (56 - 144/3) / 2 = 4, so the result is 2. One
            // element divides by zero and gives NaN. An empty array also gives NaN, from 0/0.
            stDev = Math.Sqrt((ex2 - (ex * ex) / data.Length) * (1.0 / (data.Length - 1)));
            return stDev;
        }

        #endregion

        public static List<SupplierInventory> GetSupplierInventoryItems(string SupplierNumber, string Group, string Type, string Brand, bool AnySupplier)
        {
            List<TaxType> MyTaxTypes = new List<TaxType>();
            MyTaxTypes = melvinix.PubClass.MyTaxTypes;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {

                // This writes to the Inventory table on every call. It runs first so that the
                // UnitCost division in the query below never divides by zero or null units.
                db.ExecuteCommand("UPDATE Inventory set Units = 1 where Units = 0 OR Units IS NULL");
                var predicate = PredicateBuilder.True<Inventory>();                

                if (!AnySupplier)
                {

                    predicate = predicate.And(
                                                        I => I.Supplier.ToUpper().Trim() == SupplierNumber.ToUpper().Trim());
                }

                // "*" or an empty string means no filter on that field. A null Group, Type or
                // Brand passes this test and is compared inside the query.
                if (Group != "*" && Group != "")
                {

                    predicate = predicate.And(
                                                        I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                }

                if (Type != "*" && Type != "")
                {

                    predicate = predicate.And(
                                                        I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                }

                if (Brand != "*" && Brand != "")
                {

                    predicate = predicate.And(
                                                        I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                }

                predicate = predicate.And(
                                                        I => I.PartNumber != string.Empty);

                var Inventories = new List<SupplierInventory>();
                Inventories = (from Inv in db.Inventories
                                           .Where(predicate)
                                           orderby Inv.PartNumber
                                           select new SupplierInventory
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
                                               UnitCost = ((double)Inv.LastReceivedCost / (double)Inv.Units),
                                               CurrentSelling = (double)Inv.UnitPrice,
                                               CurrentMarkUp = 0,
                                               SuggestedRetail = (double)Inv.UnitPrice
                                           }).ToList();

                foreach (SupplierInventory i in Inventories)
                {
                    // This runs one tax lookup per returned item, after the list has been
                    // materialised.
                    var TaxPerc = Convert.ToDouble(GetItemTAXPercentage(i.ItemCode, MyTaxTypes));

                    // The markup is taken over cost on the tax-exclusive selling price. Example:
                    // selling at 115 with 15% tax gives 100 net. Against a cost of 80, that is
                    // (100 - 80) / 80 = 25%. A cost of zero makes the result infinite or NaN.
                    i.CurrentMarkUp = TaxPerc > 0
                                                      ? Math.Round(((((double)i.CurrentSelling / ((TaxPerc / 100) + 1)) - Convert.ToDouble(i.LastRecCost)) / Convert.ToDouble(i.LastRecCost)) * 100, 2)
                                                      : Math.Round(((((double)i.CurrentSelling - Convert.ToDouble(i.LastRecCost))) / Convert.ToDouble(i.LastRecCost)) * 100, 2);


                    i.UnitCost = Math.Round(i.UnitCost, 2);
                }
                return Inventories;
            }
        }

        public static List<InventoryList> GetInventoryList(string Division, string Group, string Type, string Brand,
                                                        bool Discontinued, bool Deleted)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    var predicate = PredicateBuilder.True<Inventory>();
                    var predicate2 = PredicateBuilder.True<InventoryWarehouse>();

                    if (Division != "*" && Division != "")
                    {

                        predicate2 = predicate2.And(
                                                            I => I.WareHouse.ToUpper().Trim() == Division.ToUpper().Trim());
                    }

                    if (Group != "*" && Group != "")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                    }

                    if (Type != "*" && Type != "")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                    }

                    if (Brand != "*" && Brand != "")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                    }

                    var Inventories = new List<InventoryList>();

                    // This is an inner join with warehouse rows. An item stocked in several
                    // matching warehouses appears once per warehouse, and items with no warehouse
                    // row are dropped. Deleted and Discontinued must match the flags exactly.
                    // Items with WebActive set are always excluded.
                    Inventories = (from Inv in db.Inventories.Where(predicate)
                                   join InvWH in db.InventoryWarehouses.Where(predicate2) on Inv.PartNumber equals InvWH.PartNumber
                                   where Inv.Deleted == Deleted &&
                                   Inv.Discontinued == Discontinued &&
                                   Inv.WebActive == false
                                   orderby Inv.PartNumber
                                   select new InventoryList
                                   {
                                       PartNumber = Inv.PartNumber,
                                       Barcode = Inv.Barcode,
                                       Desc = Inv.Description
                                   }).ToList();

                    return Inventories;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static double GetGTBAvgMarkup(string Division, string Group, string Type, string Brand, List<TaxType> TaxTypeList)
        {
            double result = 0;
            // 14 is only the starting value. It is overwritten for every item before use.
            decimal VatAmt = 14;
            double TotalLRP = 0;
            double TotalSP = 0;
            bool RPInclusive = FinancialDLLinq.GetRetailPriceInclusive();

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var AllItems = new List<AvgMarkupList>();

                    // Group, Type and Brand are compared without trimming, and there is no "*"
                    // wildcard here, unlike the list methods above.
                    AllItems = (from Inv in db.Inventories.Where(Y => Y.InventoryGroup.ToUpper() == Group.ToUpper() && Y.InventoryType.ToUpper() == Type.ToUpper() && Y.InventoryCategory.ToUpper() == Brand.ToUpper())
                                 .Where(x => x.Deleted == false && x.Discontinued == false && x.WebActive == false)
                                select new AvgMarkupList
                                {
                                    LastRecCost = (double)Inv.LastReceivedCost,
                                    UnitPrice = (double)Inv.UnitPrice,
                                    TaxType = Inv.TaxType
                                }).ToList();

                    foreach (var item in AllItems)
                    {
                        string TaxType = item.TaxType;

                        // Single throws if an item's TaxType has no entry in TaxTypeList or has
                        // more than one. That exception propagates out of the method.
                        VatAmt = Convert.ToDecimal(TaxTypeList.Where(x => x.TType == TaxType).Select(x => x.Percentage).Single());

                        if (RPInclusive)
                        {
                            // When retail prices include tax, the tax is stripped first, so markup
                            // is measured on net price. For example, 114 at 14% becomes 100.
                            TotalSP = TotalSP + (item.UnitPrice / ((Convert.ToDouble(VatAmt) / 100) + 1));
                        }
                        else
                        {
                            TotalSP = TotalSP + item.UnitPrice;
                        }

                        TotalLRP = TotalLRP + item.LastRecCost;

                    }


                    // The markup is calculated from the average cost and the average price. It is
                    // not an average of per-item markups. When no items match, Count is 0 and both
                    // averages become NaN, so the result is NaN rather than an exception.
                    TotalLRP = TotalLRP / AllItems.Count;

                    TotalSP = TotalSP / AllItems.Count;

                    #region Mark-Up Calculation

                    // Worked number: an average net price of 150 against an average cost of 100
                    // gives 50.00.
                    result = Math.Round(((TotalSP - Convert.ToDouble(TotalLRP)) / Convert.ToDouble(TotalLRP)) * 100, 2);

                    #endregion

                }
            }
            catch (Exception)
            {
            throw;
            }
            return result;
        }

        #region EasyProcure

        public static bool IsMinGPEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // FirstOrDefault returns false when the parameters table is empty. The Get
                    // methods below use Single, which throws unless there is exactly one parameter
                    // row.
                    return db.InventoryParameters.Select(IP => IP.EnableMinGP).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public static double GetMinGP()
        {
            double result = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    result = db.InventoryParameters.Select(IP => (double)IP.MinGPPerc).Single();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        //:Minimum Mark-Up
        public static bool IsMinMUEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    return db.InventoryParameters.Select(IP => IP.EnableMinMarkUp).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public static double GetMinMU()
        {
            double result = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    result = db.InventoryParameters.Select(IP => (double)IP.MinMarkUpPerc).Single();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        #region User Fields

        // :Bulk Discounting
        public static bool IsBulkDiscEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    return db.InventoryParameters.Select(IP => IP.UserFieldB1).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        //:Branches
        public static bool IsBranchesEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    return db.InventoryParameters.Select(IP => IP.UserFieldB2).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        //:Aliases
        public static bool IsAliasesEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    return db.InventoryParameters.Select(IP => IP.UserFieldB3).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        //:Allow negative Stock on sales 
        public static bool AllowNegativeStocksale()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    return db.InventoryParameters.Select(IP => IP.AllowBelowZeroQty).FirstOrDefault();

                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #endregion

        #region Get Branch Codes
       public static string GetWarehouseBranchCode(string Warehouse)
        {
            string result = "NA";
            try
            {
                 using (MelvinixDataContext db = new MelvinixDataContext())
                {
                     // Any failure returns "NA". That includes no matching warehouse, more than
                     // one match, or a database error.
                     result = db.WareHouses.Where(IP => IP.WarehouseShortName.ToUpper() == Warehouse.ToUpper()).Select(IP => IP.AccountNumber).Single();
                }
            }
            catch (Exception)
            {
            }
            return result;

        }
        #endregion

        #region GTB Ammo Check
        public static Boolean IsItemInGTBAmmo(string ItemCode)
        {

            var result = false;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var GTBAmmoConfig = new List<FAAmmoConfig>();

                GTBAmmoConfig = (from g in db.FAAmmoConfigs
                                     select g).ToList();

                foreach (var item in GTBAmmoConfig)
                {
                    var predicate = PredicateBuilder.True<Inventory>();
                    // A "*" in a config field matches any value. Each config row is tried in turn,
                    // and the search stops at the first row whose filter contains the item.
                    if (item.AMMOGroup != "*")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryGroup.ToUpper().Trim() == item.AMMOGroup.ToUpper().Trim());
                    }

                    if (item.AMMOType != "*")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryType.ToUpper().Trim() == item.AMMOType.ToUpper().Trim());
                    }

                    if (item.AMMOBrand != "*")
                    {

                        predicate = predicate.And(
                                                            I => I.InventoryCategory.ToUpper().Trim() == item.AMMOBrand.ToUpper().Trim());
                    }

                    predicate = predicate.And(
                                                            I => I.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim());

                    result = (from Inv in db.Inventories.Where(predicate)
                              select Inv).FirstOrDefault() != null;

                    if (result)
                    {
                        return result;
                    }

                }
                
                                  
            }

            return result;            
        }

        // Adding this method because loading the ammo config for each item is slow.
        public static HashSet<string> BuildAmmoPartNumbers(MelvinixDataContext db)
        {
            // This issues one query per config row and collects every matching part number once.
            // Callers can then test membership in memory instead of calling IsItemInGTBAmmo per
            // item.
            var configs = db.FAAmmoConfigs.ToList();
            var allAmmo = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var item in configs)
            {
                var pred = PredicateBuilder.True<Inventory>();
                if (item.AMMOGroup != "*") pred = pred.And(i => i.InventoryGroup.ToUpper().Trim() == item.AMMOGroup.ToUpper().Trim());
                if (item.AMMOType != "*") pred = pred.And(i => i.InventoryType.ToUpper().Trim() == item.AMMOType.ToUpper().Trim());
                if (item.AMMOBrand != "*") pred = pred.And(i => i.InventoryCategory.ToUpper().Trim() == item.AMMOBrand.ToUpper().Trim());

                var parts = db.Inventories.Where(pred).Select(i => i.PartNumber).ToList();
                // Keys are stored trimmed and upper-cased. The set also ignores case, but callers
                // should still trim the codes they look up.
                foreach (var p in parts) allAmmo.Add(p.Trim().ToUpper());
            }

            return allAmmo;
        }
        #endregion

        #region Add-Delete A Code
        public static void InsertCodeLinksGT(string InventoryType, string InventoryGroup)
        {
            CodeLinksGT Item = new CodeLinksGT();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Item.InventoryGroup = InventoryGroup;
                Item.InventoryType = InventoryType;
                // There is no duplicate check. Calling this twice with the same pair inserts two
                // rows, unless a database constraint rejects the second.
                db.CodeLinksGTs.InsertOnSubmit(Item);
                db.SubmitChanges();                
            }
        }

        public static void InsertCodeLinksTB(string InventoryType, string InventoryBrand)
        {
            CodeLinksTB Item = new CodeLinksTB();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Item.InventoryType = InventoryType;
                Item.InventoryBrand = InventoryBrand;
                db.CodeLinksTBs.InsertOnSubmit(Item);
                db.SubmitChanges();
            }
        }

        public static void DeleteInventoryCodeGT(string InvType, string InvGroup)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The values are passed as command parameters, and a null is sent as an empty
                    // string. Any error is swallowed, so a failed delete cannot be told apart from
                    // deleting nothing.
                    db.ExecuteCommand("DELETE FROM CodeLinksGT WHERE InventoryType = {0} AND InventoryGroup = {1}", InvType ?? string.Empty, InvGroup ?? string.Empty);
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
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    db.ExecuteCommand("DELETE FROM CodeLinksTB WHERE InventoryType = {0} AND InventoryBrand = {1}", InvType ?? string.Empty, InvBrand ?? string.Empty);
                }

            }
            catch (Exception)
            {
            }

        }

        #endregion
    }
}
