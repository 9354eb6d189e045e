/*
 * Works out an item's selling price, costs and tax rate for a sale from its inventory record.
 * GetItemPriceAndCosts reads the item row and takes the tax rate from the caller's tax type list.
 * It then picks one price source: the wholesale price, the special price within its date window,
 * the clearance price, an alias price, or the normal unit price. It takes VAT out wherever a net
 * figure is needed. GetAliasCostAndSelling feeds alias figures into that path, and
 * GetItemTAXPercentage repeats the tax rate choice on its own; each method opens and disposes its
 * own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BarcodeLib;
using System.Linq.Expressions;
using System.Drawing.Printing;
using System.Data.Linq;
using FeroxAccount.StandingData;
using FeroxDMS.DMS;
using FeroxAccount.FinancialData;
using System.IO;
using System.Security.AccessControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FeroxAccount.Classes.TaxTypes;
using FeroxAccount.StandingData.DebtorsAccounts;
using FeroxAccount.StandingData.CreditorsAccounts;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FeroxCore.Products.Warehouses;
using FeroxCore;

namespace EldaRia

{
    public static partial class InventoryDLLINQ
    {
        #region Get Costs and Selling Prices
        /// <summary>
        /// Builds one ItemPriceAndCost for the item: local price, optional foreign-currency price,
        /// costs, tax rate, warehouse and units. ExcRate divides the local price, and CustDiscount
        /// is copied only on the wholesale path. AliasItemcode "NA" turns off alias pricing.
        /// </summary>
        public static ItemPriceAndCost GetItemPriceAndCosts(string _ItemCode, bool IsWholeSale, bool IsInternational, double ExcRate, double CustDiscount, List<TaxType> TaxTypeList, bool CustVatable, string AliasItemcode) 
        {
            // The result object starts with default values, so a foreign price that no branch sets
            // stays at its default.
            var ITC = new ItemPriceAndCost();
            // Replaced by the rate chosen from the tax type list before it is used.
            decimal VATPerc = 15;
            
            // Looked up outside the data context below and copied unchanged into the result.
            string ItemWarehouse = GetItemWarehouse(_ItemCode);

            string XTAXCENTER = "VAT";
            decimal TAXPerc = 0m;
            

            // The cost and VAT-amount fields gather what the chosen branch works out; Up1, U1 and
            // U2 each hold the VAT portion taken out of a gross price.
            double LRCost = 0;
            double SDCost = 0;
            double Up1 = 0;
            double U1 = 0;
            double U2 = 0;

            
            var p = new InventoryPricingData();
            
            using (var atx = new FeroxDataContext())
            {
                // Takes the first row with the part number, or null when there is none. A null
                // LotSize counts as not an alias, and IsAliasOnly is always false here.
                p = (from invItem in atx.Inventories 
                     where invItem.PartNumber == _ItemCode
                     select new InventoryPricingData()
                     {
                         TaxType = invItem.TaxType,
                         Description = invItem.Description,
                         StandardCost = Convert.ToDouble(invItem.StandardCost),
                         LastReceivedCost = Convert.ToDouble(invItem.LastReceivedCost),
                         UnitPrice = Convert.ToDouble(invItem.UnitPrice),
                         WholesalePrice = Convert.ToDouble(invItem.WholesalePrice),
                         SpecialPrice = Convert.ToDouble(invItem.SpecialPrice),
                         Units = Convert.ToInt32(invItem.Units),
                         Clearance = Convert.ToBoolean(invItem.Clearance),
                         SpecialPriceFromDate = invItem.SpecialPriceFromDate,
                         SpecialPriceToDate = invItem.SpecialPriceToDate,
                         NotTally = Convert.ToBoolean(invItem.NotTally),
                         IsWholesale = invItem.IsWholesale,
                         IsAlias = invItem.LotSize == null ? false : Convert.ToBoolean(invItem.LotSize),
                         IsAliasOnly = false
                     }).FirstOrDefault();

                // The item code must exist, because p is used without a null check. Trimming lets
                // padded tax codes match the list entries.
                XTAXCENTER = p.TaxType.Trim();
                

                // Single needs exactly one list entry with this exact tax type, or it throws.
                TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType == XTAXCENTER select x.Percentage).Single());
                
                // Any taxed item is moved to the general VAT rate in force now, while a zero-rated
                // item keeps 0.
                if (TAXPerc > 0)
                {
                    // Items taxed before the cutoff use the VAT14 entry and later ones use VAT;
                    // both lookups ignore case and spacing in the list.
                    if (DateTime.Now >= Convert.ToDateTime("01/04/2018 00:00:01"))
                    {
                        TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType.ToUpper().Trim() == "VAT" select x.Percentage).Single());
                    }
                    else
                    {
                        TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType.ToUpper().Trim() == "VAT14" select x.Percentage).Single());
                    }
                }
                
                VATPerc = TAXPerc;
                // The Pricing Once retrieved from File based on what is to be returned is done here.
                if (IsWholeSale)
                {
                    // Only items flagged as wholesale get the wholesale price; other items fall to
                    // the net retail price below.
                    if (Convert.ToBoolean(p.IsWholesale))
                    {
                        if (Convert.ToBoolean(p.IsWholesale))
                        {
                            // The wholesale price is used as stored, with no VAT taken out, and
                            // the foreign price is the same figure divided by ExcRate.
                            ITC.UnitPrice = Convert.ToDouble(p.WholesalePrice);
                            ITC.Discount = CustDiscount;

                            if (IsInternational)
                            {
                                ITC.IntUnitPrice = Convert.ToDouble(p.WholesalePrice) / ExcRate;
                            }
                        }
                        else
                        {
                            ITC.UnitPrice = Convert.ToDouble(p.UnitPrice);
                            // Takes the VAT portion out of a gross price; at 15%, 115 - 115 / 1.15
                            // = 15, which leaves 100.
                            U1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - U1;

                            if (IsInternational)
                            {
                                ITC.IntUnitPrice = Convert.ToDouble(p.UnitPrice) / ExcRate;
                                U2 = ITC.IntUnitPrice - (ITC.IntUnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                                ITC.IntUnitPrice = ITC.IntUnitPrice - U2;
                            }
                        }
                    }
                    else
                    {
                        // A retail-only item sold on wholesale terms gets its unit price net of
                        // VAT. The foreign price gets the same treatment after dividing by
                        // ExcRate.
                        ITC.UnitPrice = Convert.ToDouble(p.UnitPrice);
                        U1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                        ITC.UnitPrice = ITC.UnitPrice - U1;

                        if (IsInternational)
                        {
                            ITC.IntUnitPrice = Convert.ToDouble(p.UnitPrice) / ExcRate;
                            U2 = ITC.IntUnitPrice - (ITC.IntUnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.IntUnitPrice = ITC.IntUnitPrice - U2;
                        }
                    }

                    // Wholesale pricing reports the item's stored last received and standard
                    // costs.
                    LRCost = Convert.ToDouble(p.LastReceivedCost);
                    SDCost = Convert.ToDouble(p.StandardCost);
                }
                else
                {
                    // The special price applies only while the current time falls inside the
                    // item's from–to window, with both ends included.
                    if (DateTime.Now >= Convert.ToDateTime(p.SpecialPriceFromDate) && DateTime.Now <= Convert.ToDateTime(p.SpecialPriceToDate))
                    {
                        ITC.UnitPrice = Convert.ToDouble(p.SpecialPrice);
                        if (CustVatable == false)
                        {
                            // A customer who is not VAT-registered gets the price net of VAT, for
                            // example 230 at 15% becomes 200.
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                        }
                        if (TAXPerc != VATPerc && CustVatable == true)
                        {
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                            if (TAXPerc > 0)
                            {
                                // Grosses the net price back up at the item's tax rate.
                                ITC.UnitPrice = (ITC.UnitPrice * ((Convert.ToDouble(TAXPerc) / 100) + 1));
                            }
                        }
                        if (IsInternational)
                        {
                            // The international price is converted from the local price, so it is
                            // net of VAT whenever the local price was made net.
                            ITC.IntUnitPrice = ITC.UnitPrice / ExcRate;
                        }
                        LRCost = Convert.ToDouble(p.LastReceivedCost);
                        SDCost = Convert.ToDouble(p.StandardCost);

                        
                    }
                    else if (Convert.ToBoolean(p.Clearance))
                    {
                        // A clearance item uses its special price whatever the window dates are,
                        // with the same VAT handling as a special price.
                        ITC.UnitPrice = Convert.ToDouble(p.SpecialPrice);
                        if (CustVatable == false)
                        {
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                        }
                        if (TAXPerc != VATPerc && CustVatable == true)
                        {
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                            if (TAXPerc > 0)
                            {
                                ITC.UnitPrice = (ITC.UnitPrice * ((Convert.ToDouble(TAXPerc) / 100) + 1));
                            }
                        }
                        if (IsInternational)
                        {
                            // The foreign clearance price is converted from the local price after
                            // any VAT change.
                            ITC.IntUnitPrice = ITC.UnitPrice / ExcRate;
                        }
                        LRCost = Convert.ToDouble(p.LastReceivedCost);
                        SDCost = Convert.ToDouble(p.StandardCost);

                                                                                   }
                    else
                    {
                        // Check if it's an alias
                        if (p.IsAlias && AliasItemcode != "NA")
                        {
                            // Slot 0 holds the alias cost and slot 1 the alias selling price.
                            double[] AliasCostAndSelling = new double[2];
                            AliasCostAndSelling = GetAliasCostAndSelling(AliasItemcode);
                            
                            // A zero alias selling price counts as not set, so the item's own unit
                            // price is used instead; the costs fall back in the same way.
                            ITC.UnitPrice = AliasCostAndSelling[1] == 0 ? Convert.ToDouble(p.UnitPrice) : AliasCostAndSelling[1];
                            LRCost = AliasCostAndSelling[0] == 0 ? Convert.ToDouble(p.LastReceivedCost) : AliasCostAndSelling[0];
                            SDCost = AliasCostAndSelling[0] == 0 ? Convert.ToDouble(p.LastReceivedCost) : AliasCostAndSelling[0];
                        }
                        else
                        {
                            // A plain item with no special price, no clearance and no alias uses
                            // its stored unit price and costs.
                            ITC.UnitPrice = Convert.ToDouble(p.UnitPrice);
                            LRCost = Convert.ToDouble(p.LastReceivedCost);
                            SDCost = Convert.ToDouble(p.StandardCost);
                        }

                        // VAT is taken out after the price source is chosen, so alias prices are
                        // made net in the same way.
                        if (CustVatable == false)
                        {
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                        }
                        if (TAXPerc != VATPerc && CustVatable == true)
                        {
                            Up1 = ITC.UnitPrice - (ITC.UnitPrice / ((Convert.ToDouble(VATPerc) / 100) + 1));
                            ITC.UnitPrice = ITC.UnitPrice - Up1;
                            if (TAXPerc > 0)
                            {
                                ITC.UnitPrice = (ITC.UnitPrice * ((Convert.ToDouble(TAXPerc) / 100) + 1));
                            }
                        }
                        if (IsInternational)
                        {
                            // Uses ITC.UnitPrice, including any alias price and VAT adjustment
                            // applied above.
                            ITC.IntUnitPrice = ITC.UnitPrice / ExcRate;
                        }
                    }
                }
                if (FeroxCore.Inventories.IsInvVarCostEnabled())
                {
                }
                
                // The costs come from whichever branch ran above and are never adjusted for VAT.
                ITC.LRCost = LRCost;
                ITC.SDCost = SDCost;
                ITC.Description = p.Description;
                ITC.NotTally = p.NotTally;
                ITC.IsAlias  = p.IsAlias;
                // Reports the rate after the date-based VAT substitution, not the item's raw tax
                // type rate.
                ITC.TaxPercentage = TAXPerc;
                ITC.ItemWarehouse = ItemWarehouse;
                // A unit count of zero is reported as 1.
                ITC.Units = p.Units == 0 ? 1 : p.Units;
                return ITC;
            }
        }

        /// <summary>
        /// Returns the cost and selling figures from the first alias row whose code matches, as the
        /// pair [cost, selling].
        /// </summary>
        public static double[] GetAliasCostAndSelling(string AliasItemcode)
        {
            double[] XL = new double[2];
            using (var atx = new FeroxDataContext())
            {
                var AliasCostAndSelling = atx.InventoryAlias.Where(x => x.Alias == AliasItemcode).FirstOrDefault();
                // The alias must exist, because the row is read without a null check.
                XL[0] = AliasCostAndSelling.AltCost;
                XL[1] = AliasCostAndSelling.AltSelling;
            }
            return XL;
        }

        

        #endregion

        #region TAX stuffi

        /// <summary>
        /// Reads the flag from the first parameters row and returns false when the table has no
        /// rows.
        /// </summary>
        public static bool IsAverageCostEnabled()
        {
            bool IsEnabled = false;
            using (var atx = new FeroxDataContext())
            {
                IsEnabled = (from u in atx.Parameters select u.UserFieldB8).FirstOrDefault();
            }
            return IsEnabled;

        }

        /// <summary>
        /// Gives an item's tax rate from the caller's list. VAT and VAT14 items get the VAT rate in
        /// force now, and other types get their own list entry.
        /// </summary>
        public static decimal GetItemTAXPercentage(string ItemCode, List<TaxType> TaxTypeList)
        {
            String TAX = "VAT";
            decimal TAXPerc = 0;
            var p = new InventoryPricingData();


            using (var atx = new FeroxDataContext())
            {
                // Uses the same projection as the pricing method, but only TaxType is read from
                // the result.
                p = (from invItem in atx.Inventories
                     where invItem.PartNumber == ItemCode
                     select new InventoryPricingData()
                     {
                         TaxType = invItem.TaxType,
                         Description = invItem.Description,
                         StandardCost = Convert.ToDouble(invItem.StandardCost),
                         LastReceivedCost = Convert.ToDouble(invItem.LastReceivedCost),
                         UnitPrice = Convert.ToDouble(invItem.UnitPrice),
                         WholesalePrice = Convert.ToDouble(invItem.WholesalePrice),
                         SpecialPrice = Convert.ToDouble(invItem.SpecialPrice),
                         Units = Convert.ToInt32(invItem.Units),
                         Clearance = Convert.ToBoolean(invItem.Clearance),
                         SpecialPriceFromDate = invItem.SpecialPriceFromDate,
                         SpecialPriceToDate = invItem.SpecialPriceToDate,
                         NotTally = Convert.ToBoolean(invItem.NotTally),
                         IsWholesale = invItem.IsWholesale
                     }).FirstOrDefault();

                // An unknown item keeps TAX at VAT, so it uses the general VAT rate for the date.
                if (p != null)
                {
                    TAX = p.TaxType.Trim();
                }

                // Both VAT codes map to the rate for the current date, so an item still coded
                // VAT14 gets the VAT rate after the cutoff.
                if (TAX == "VAT" || TAX == "VAT14")
                {
                    if (DateTime.Now >= Convert.ToDateTime("01/04/2018 00:00:01"))
                    {
                        TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType.ToUpper().Trim() == "VAT" select x.Percentage).Single());
                    }
                    else
                    {
                        TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType.ToUpper().Trim() == "VAT14" select x.Percentage).Single());
                    }
                        
                }
                else
                {
                    // Unlike the VAT lookups, this one matches TType exactly, with no trimming or
                    // case folding, and Single throws unless exactly one entry matches.
                    TAXPerc = Convert.ToDecimal((from x in TaxTypeList where x.TType == TAX select x.Percentage).Single());
                }
                
            }
            // The rate is returned as listed, for example 15 for 15%, not as a fraction.
            return TAXPerc;
        }
        #endregion
    }
}
