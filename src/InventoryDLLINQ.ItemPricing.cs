/*
 * Prices one stock item for a customer and offers small lookups of stored costs, prices and dates.
 * GetItemPriceAndCosts reads one Inventories row, takes its tax rate from the caller's
 * TaxTypeList, then chooses a price: wholesale, special window, clearance, alias or plain retail.
 * It uses GetAliasCostAndSelling for alias costs and rounds costs up to whole cents. Every method
 * opens and disposes its own MelvinixDataContext, so no state is shared between calls. The
 * single-value lookups swallow exceptions and return a default, while the pricing and tax-rate
 * methods let exceptions reach the caller.
 */
#region Using_Directives 
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Collections.Generic;
#endregion
namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {

        /// <summary>
        /// Builds an ItemPriceAndCost from the item row whose PartNumber equals _ItemCode. The
        /// price is tax-inclusive for VAT-able retail customers and tax-exclusive otherwise.
        /// IntUnitPrice is filled only when IsInternational is set, as a local price divided by
        /// ExcRate. AliasItemcode "NA" turns off the alias lookup.
        /// </summary>
        public static ItemPriceAndCost GetItemPriceAndCosts(string _ItemCode, bool IsWholeSale, bool IsInternational, double ExcRate, double CustDiscount, List<TaxType> TaxTypeList, bool CustVatable, string AliasItemcode)
        {
            ItemPriceAndCost InvPrices = new ItemPriceAndCost();
            // Starting values only; TaxPercentage is always overwritten from CompanyTaxPercentage
            // before any price is worked out.
            decimal TaxPercentage = 15;
            string Warehouse = GetItemWarehouse(_ItemCode);
            string TAXTYPE = "VAT";
            decimal CompanyTaxPercentage=0;
            double _LastReceivedCost = 0, _StandardCost=0;
            #region get Selling Price and Taxes
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // Projects the row into InventoryPricingData with explicit casts. IsAlias comes
                // from the nullable LotSize column, and null counts as false.
                var result = DB.Inventories.Where(InvItem => InvItem.PartNumber == _ItemCode).Select(InvItem => new InventoryPricingData
                {
                    TaxType = InvItem.TaxType,
                    Description = InvItem.Description,
                    StandardCost = (double)InvItem.StandardCost,
                    LastReceivedCost = (double)InvItem.LastReceivedCost,
                    UnitPrice = (double)InvItem.UnitPrice,
                    WholesalePrice = (double)InvItem.WholesalePrice,
                    SpecialPrice = (double)InvItem.SpecialPrice,
                    Units=(int)InvItem.Units,
                    Clearance = (bool)InvItem.Clearance,
                    SpecialPriceFromDate = InvItem.SpecialPriceFromDate,
                    SpecialPriceToDate = InvItem.SpecialPriceToDate,
                    NotTally = (bool)InvItem.NotTally,
                    IsWholesale=InvItem.IsWholesale,
                    IsAlias = InvItem.LotSize == null ? false : (bool)InvItem.LotSize,
                    IsAliasOnly=false
                }).FirstOrDefault();

                if (result == null)
                {
                    throw new ArgumentException("No inventory item matches " + _ItemCode + ".", "_ItemCode");
                }
                TAXTYPE = result.TaxType.Trim();
                // Single throws unless TaxTypeList holds exactly one entry whose TType equals the
                // trimmed tax type, so the list must cover every tax type used by stock items.
                CompanyTaxPercentage = Convert.ToDecimal(TaxTypeList.Where(x => x.TType == TAXTYPE).Select(x => x.Percentage).Single());
                #region old invwidth vat code
                // A zero rate is kept as it is. A positive rate is replaced by the VAT rate from a
                // fixed cutoff moment onward, or by the VAT14 rate before it. The item's own tax
                // type therefore decides only whether the item is taxed.
                if (CompanyTaxPercentage > 0)
                {
                    if (DateTime.Now >= Convert.ToDateTime("01/04/2018 00:00:01"))
                    {
                        CompanyTaxPercentage = Convert.ToDecimal(TaxTypeList.Where(x => x.TType.ToUpper().Trim() == "VAT").Select(x => x.Percentage).Single());
                    }
                    else
                    {
                        CompanyTaxPercentage = Convert.ToDecimal(TaxTypeList.Where(x => x.TType.ToUpper().Trim() == "VAT14").Select(x =>x.Percentage).Single());
                    }
                }
                #endregion

                TaxPercentage = CompanyTaxPercentage;

                // Wholesale customers get the wholesale price only for items flagged IsWholesale.
                // Other items fall back to the retail price with tax removed, whatever CustVatable
                // says.
                if (IsWholeSale)
                {

                    if (result.IsWholesale)
                    {
                        if (result.IsWholesale)
                        {
                            // The wholesale price is used as stored, with no tax taken out. This
                            // is the only branch that copies CustDiscount into the result.
                            InvPrices.UnitPrice = result.WholesalePrice;
                            InvPrices.Discount = CustDiscount;
                            if (IsInternational)
                            {
                                // The foreign price is the local price divided by the rate; for
                                // example, 1150 with ExcRate 15 gives 76.67 (unrounded).
                                InvPrices.IntUnitPrice = (result.WholesalePrice / ExcRate);
                            }
                        }
                        else
                        {
                           
                            InvPrices.UnitPrice = result.UnitPrice;

                            // Removes tax included in the price: price - price/(1 + rate/100). For
                            // example, 115 at 15 percent gives 115/1.15 = 100, so 15 is taken out
                            // and 100 remains.
                            double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                            InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;

                            if (IsInternational)
                            {
                                InvPrices.IntUnitPrice = (result.UnitPrice / ExcRate);

                                double IntTaxExtracted = InvPrices.IntUnitPrice - (InvPrices.IntUnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                                InvPrices.IntUnitPrice = InvPrices.IntUnitPrice - IntTaxExtracted;
                            }
                        }
                    }
                    else
                    {
                        // Items not flagged wholesale are sold to wholesale customers at the
                        // retail UnitPrice, less tax.
                        InvPrices.UnitPrice = result.UnitPrice;

                        double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                        InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;

                        if (IsInternational)
                        {
                            // The foreign price starts from the tax-inclusive UnitPrice and then
                            // has tax removed the same way as the local price.
                            InvPrices.IntUnitPrice = (result.UnitPrice / ExcRate);

                            double IntTaxExtracted = InvPrices.IntUnitPrice - (InvPrices.IntUnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                            InvPrices.IntUnitPrice = InvPrices.IntUnitPrice - IntTaxExtracted;
                        }
                    }

                    // Wholesale pricing never uses alias costs; both costs come straight from the
                    // item row.
                    _LastReceivedCost = result.LastReceivedCost;
                    _StandardCost = result.StandardCost;
                }
                else
                {
                    // The special price applies when now falls inside the window, with both ends
                    // counted. A null date converts to DateTime.MinValue, so a missing end date
                    // never matches and pricing moves on to the clearance test.
                    if (DateTime.Now >= Convert.ToDateTime(result.SpecialPriceFromDate) && DateTime.Now <= Convert.ToDateTime(result.SpecialPriceToDate))
                    {
                        // Special prices are stored tax-inclusive; tax is removed only for
                        // customers who are not VAT-able.
                        InvPrices.UnitPrice = result.SpecialPrice;

                        if (!CustVatable)
                        {
                            double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                            InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                        }

                       
                        if (CompanyTaxPercentage != TaxPercentage)
                        {
                            if (CustVatable)
                            {
                                double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                                InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                                if (CompanyTaxPercentage > 0)
                                {
                                    InvPrices.UnitPrice = InvPrices.UnitPrice * ((Convert.ToDouble(CompanyTaxPercentage) / 100) + 1);
                                }
                            }
                        }

                        if (IsInternational)
                        {
                            // The foreign special price is the local special price divided by
                            // ExcRate, so it carries the same tax handling as the local price.
                            InvPrices.IntUnitPrice = (InvPrices.UnitPrice / ExcRate);
                        }
                        _LastReceivedCost = result.LastReceivedCost;
                        _StandardCost = result.StandardCost;
                    }
                    else if (result.Clearance)
                    {
                        // Clearance items outside a special window are also sold at SpecialPrice,
                        // with the same tax handling as the special branch.
                        InvPrices.UnitPrice = result.SpecialPrice;

                        if (!CustVatable)
                        {
                            double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                            InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                        }

                        if (CompanyTaxPercentage != TaxPercentage)
                        {
                            if (CustVatable)
                            {
                                double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                                InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                                if (CompanyTaxPercentage > 0)
                                {
                                    InvPrices.UnitPrice = InvPrices.UnitPrice * ((Convert.ToDouble(CompanyTaxPercentage) / 100) + 1);
                                }
                            }
                        }

                        if (IsInternational)
                        {
                            InvPrices.IntUnitPrice = (InvPrices.UnitPrice / ExcRate);
                        }

                        _LastReceivedCost = result.LastReceivedCost;
                        _StandardCost = result.StandardCost;
                    }
                    else
                    {
                        // Alias costs are used only when the row is marked as an alias and a real
                        // alias code was passed. GetAliasCostAndSelling returns 0 for any missing
                        // value, and each 0 falls back to the item's own figures.
                        if (result.IsAlias && AliasItemcode != "NA")
                        {
                            double[] itemcost = new double[2];
                            itemcost = GetAliasCostAndSelling(AliasItemcode);
                            InvPrices.UnitPrice = (itemcost[1] == 0) ? result.UnitPrice : itemcost[1];
                            _LastReceivedCost = (itemcost[0] == 0) ? result.LastReceivedCost : itemcost[0];
                            // Both costs take the alias cost when it is nonzero. Otherwise each
                            // takes the item's own matching cost.
                            _StandardCost = (itemcost[0] == 0) ? result.StandardCost : itemcost[0];
                        }
                        else
                        {
                            InvPrices.UnitPrice = result.UnitPrice;
                            _LastReceivedCost = result.LastReceivedCost;
                            _StandardCost = result.StandardCost;
                        }

                        if (!CustVatable)
                        {
                            double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                            InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                        }

                        if (CompanyTaxPercentage != TaxPercentage)
                        {
                            if (CustVatable)
                            {
                                double TaxExtracted = InvPrices.UnitPrice - (InvPrices.UnitPrice / ((Convert.ToDouble(TaxPercentage) / 100) + 1));
                                InvPrices.UnitPrice = InvPrices.UnitPrice - TaxExtracted;
                                if (CompanyTaxPercentage > 0)
                                {
                                    InvPrices.UnitPrice = InvPrices.UnitPrice * ((Convert.ToDouble(CompanyTaxPercentage) / 100) + 1);
                                }
                            }
                        }

                        if (IsInternational)
                        {
                            // The foreign retail price follows the local price, including any
                            // alias selling price and tax handling.
                            InvPrices.IntUnitPrice = (InvPrices.UnitPrice / ExcRate);
                        }
                    }
                }

                var v = IsInvVarCostEnabled();
                // Rounds up to whole cents: 12.341 becomes 1234.1, which rounds up to 1235 and
                // gives 12.35. Whole-cent values are unchanged.
                InvPrices.LRCost = Math.Ceiling(_LastReceivedCost * 100) / 100;
                InvPrices.SDCost =  Math.Ceiling(_StandardCost * 100) / 100;

                InvPrices.Description = result.Description;
                InvPrices.NotTally = result.NotTally;
                InvPrices.IsAlias = result.IsAlias;
                InvPrices.TaxPercentage = TaxPercentage;
                InvPrices.ItemWarehouse = Warehouse;
                // A pack size of 0 is reported as 1, so callers can divide by Units or multiply by
                // it.
                InvPrices.Units = result.Units == 0 ? 1 : result.Units;
            }
            #endregion
            return InvPrices;
        }

        /// <summary>
        /// Returns [cost, selling] for the first InventoryAlias row whose Alias matches, each
        /// rounded up to whole cents. A missing row or any exception gives 0, which
        /// callers read as "no alias value".
        /// </summary>
        public static double[] GetAliasCostAndSelling(string AliasItemcode)
        {
            double[] ItemCostSelling = new double[2];
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {

                    var AliasItem = from InvAlias in DB.InventoryAlias
                                    where InvAlias.Alias == AliasItemcode
                                    select new { Cost = InvAlias.AltCost , Selling=InvAlias.AltSelling};

                    var AliasResult = AliasItem.FirstOrDefault();

                    if (AliasResult == null)
                    {
                        return ItemCostSelling;
                    }
                    else
                    {
                        ItemCostSelling[0] = Math.Ceiling(AliasResult.Cost * 100) / 100;
                        ItemCostSelling[1] = Math.Ceiling(AliasResult.Selling * 100) / 100;
                    }
                }
            }
            catch (Exception)
            {
                // Any database or conversion failure resets both values to zero instead of
                // returning a half-filled array.
                ItemCostSelling = new double[2];
            }
            return ItemCostSelling;
        }

        public static bool IsAverageCostEnabled()
        {
            bool yn = false;
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // Reads UserFieldB8 from the first Parameters row; an empty table gives false.
                yn = DB.Parameters.Select(x => x.UserFieldB8).FirstOrDefault();
            }
            return yn;
        }

        /// <summary>
        /// Returns the tax rate for an item as a decimal percentage. VAT and VAT14 items get the
        /// rate that fits the current moment, and other tax types get their own listed rate.
        /// </summary>
        public static decimal GetItemTAXPercentage(string ItemCode, List<TaxType> TaxTypeList)
        {
            string TAX = "VAT";
            decimal TaxRate =-1;
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                var result = DB.Inventories.Where(InvItem => InvItem.PartNumber == ItemCode).Select(InvItem => new InventoryPricingData
                {
                    TaxType = InvItem.TaxType,
                    Description = InvItem.Description,
                    StandardCost = (double)InvItem.StandardCost,
                    LastReceivedCost = (double)InvItem.LastReceivedCost,
                    UnitPrice = (double)InvItem.UnitPrice,
                    WholesalePrice = (double)InvItem.WholesalePrice,
                    SpecialPrice = (double)InvItem.SpecialPrice,
                    Units = (int)InvItem.Units,
                    Clearance = (bool)InvItem.Clearance,
                    SpecialPriceFromDate = InvItem.SpecialPriceFromDate,
                    SpecialPriceToDate = InvItem.SpecialPriceToDate,
                    NotTally = (bool)InvItem.NotTally,
                    IsWholesale = InvItem.IsWholesale
                }).FirstOrDefault();

                // An unknown item code keeps TAX at VAT, so it takes the general VAT rate for
                // the date.
                if (result != null)
                {
                    TAX = result.TaxType.Trim();
                }
                // Only the exact trimmed codes VAT and VAT14 are switched on the cutoff
                // moment. Other tax types match TType exactly, with no trimming or case
                // folding, and Single throws on zero or duplicate matches.
                if(TAX =="VAT" || TAX =="VAT14")
                {
                    if (DateTime.Now >= Convert.ToDateTime("01/04/2018 00:00:01"))
                    {
                        TaxRate = Convert.ToDecimal(TaxTypeList.Where(x => x.TType.ToUpper().Trim() == "VAT").Select(x => x.Percentage).Single());
                    }
                    else
                    {
                        TaxRate = Convert.ToDecimal(TaxTypeList.Where(x => x.TType.ToUpper().Trim() == "VAT14").Select(x => x.Percentage).Single());
                    }
                }
                else
                {
                    TaxRate = Convert.ToDecimal(TaxTypeList.Where(x => x.TType == TAX).Select(x => x.Percentage).Single());
                }
            }
            return TaxRate;
        }

        /// <summary>
        /// Lists invoice lines on closed, non-cancelled invoices closed on or after FromDate whose
        /// part number has no Inventories row. Any failure returns an empty list.
        /// </summary>
        public static List<InvlinePartNotInInvent> GetItemsNotInInventory(DateTime FromDate)
        {
            List<InvlinePartNotInInvent> ReturnData = new List<InvlinePartNotInInvent>();
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {

                    // LINQ to SQL turns the Contains test into a subquery over Inventories, so the
                    // whole filter runs in the database. Duplicate lines for the same part each
                    // appear in the result.
                    var InvLineAgainstInv = from InvoiceL in DB.InvoiceLines join InvH in DB.InvoiceHeaders on InvoiceL.InvoiceNumber equals InvH.InvoiceNumber
                                            where InvH.ClosedDate >= FromDate && InvH.TransactionClosed && InvH.Cancelled == false && DB.Inventories.Select(Inv => Inv.PartNumber).Contains(InvoiceL.PartNumber)==false
                                            select new InvlinePartNotInInvent
                                            {
                                                ItemCode = InvoiceL.PartNumber,
                                                Description = InvoiceL.Description,
                                                Warehouse = InvoiceL.Warehouse,

                                            };
                    
                    // The query runs only here; an exception at this point is swallowed and
                    // ReturnData stays empty.
                    ReturnData = InvLineAgainstInv.ToList();
                }
                #endregion
            }
            catch (Exception)
            {
            }
            return ReturnData;
        }

        /// <summary>
        /// Loads every invoice line for the item into memory and returns the LastReceivedCost of
        /// the last one in the returned list. No matching lines makes Last throw, and the catch
        /// then leaves 0.
        /// </summary>
        public static double GetLastReceivedCostInvLine(string ItemCode)
        {
            double LastReceivedCostInvLine = 0;
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    var s = DB.InvoiceLines.Where(InvLine => InvLine.PartNumber == ItemCode).ToList();
                    // The cast throws when the column is null, which also yields 0 through the
                    // catch.
                    LastReceivedCostInvLine= (double)s.Last().LastReceivedCost;
                    
                }
                #endregion
            }
            catch (Exception)
            {
            }
            return LastReceivedCostInvLine;
        }

        public static double GetLastReceivedCostInventory(string ItemCode)
        {
            double LastReceivedCostInventory = 0;
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // FirstOrDefault gives 0 when no item matches, the same as a failed query.
                    LastReceivedCostInventory = DB.Inventories.Where(Inv => Inv.PartNumber == ItemCode).Select(Inv => (double)Inv.LastReceivedCost).FirstOrDefault();

                }
                #endregion
            }
            catch (Exception)
            {
            }
            return LastReceivedCostInventory;
        }

        /// <summary>
        /// Returns the item's stored UnitPrice, which is tax-inclusive as GetItemPriceAndCosts
        /// treats it; 0 when the item is missing or the query fails.
        /// </summary>
        public static double GetSellingPriceInventory(string ItemCode)
        {
            double SellingPriceInventory = 0;
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    SellingPriceInventory = DB.Inventories.Where(Inv => Inv.PartNumber == ItemCode).Select(Inv => (double)Inv.UnitPrice).FirstOrDefault();

                }
                #endregion
            }
            catch (Exception)
            {
            }
            return SellingPriceInventory;
        }

        /// <summary>
        /// Returns the item's LastSellingDate. The starting DateTime.Now survives only if the query
        /// throws.
        /// </summary>
        public static DateTime GetSellingDateInventory(string ItemCode)
        {
            DateTime SellingDateInventory = DateTime.Now;
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // With no matching item FirstOrDefault returns DateTime.MinValue, not the
                    // current time. A null LastSellingDate makes the cast fail, so the catch keeps
                    // DateTime.Now.
                    SellingDateInventory = DB.Inventories.Where(Inv => Inv.PartNumber == ItemCode).Select(Inv => (DateTime)Inv.LastSellingDate).FirstOrDefault();

                }
                #endregion
            }
            catch (Exception)
            {
            }
            return SellingDateInventory;
        }

        /// <summary>
        /// Like GetLastReceivedCostInvLine, but returns UnitPrice from the last invoice line in the
        /// loaded list, or 0 when there are no lines or the value is null.
        /// </summary>
        public static double GetLastSellingInvLine(string ItemCode)
        {
            double LastSellingCostInvLine = 0;
            try
            {
                #region getdata
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    var s = DB.InvoiceLines.Where(InvLine => InvLine.PartNumber == ItemCode).ToList();
                    LastSellingCostInvLine = (double)s.Last().UnitPrice;

                }
                #endregion
            }
            catch (Exception)
            {
            }
            return LastSellingCostInvLine;
        }

    }
}
