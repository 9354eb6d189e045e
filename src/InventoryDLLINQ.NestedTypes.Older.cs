/*
 * Holds the data shapes used by inventory lookups, reports, snapshots and weighted-cost
 * breakdowns, plus three helpers. InventoryLookupExpressionBuilder turns a list of
 * property-name/value filters into a compiled predicate over InvlookupList rows.
 * NormalDistributionConfidenceCalculator evaluates the standard normal cumulative distribution and
 * inverts it, by binary search or by piecewise rational formulas. StringExtension adds exact-match
 * lookup in a string array and a check for whether a string contains any of several substrings.
 * The calculator and extension methods keep no state between calls.
 */
using MelvinixAccount;
using MelvinixAccount.AccountDLLINQ;
using MelvinixAccount.Classes;
using MelvinixAccount.Classes.TaxTypes;
using MelvinixCore;
using EldaRia;
using EldaRia.Warehouse;
using MelvinixDMS;
using MelvinixDMS.Classes;
using MelvinixDMS.DebtorsINQ;
using MelvinixDMS.InvoiceAccount;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EldaRia.ServiceClasses;
using DevExpress.XtraGrid.Views.Grid;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        public partial class InvlookupSortByBarcode : IComparer<InvlookupList>
        {
        }

        /// <summary>
        /// One equality condition: the row property named PropertyName must equal Value.
        /// </summary>
        public class Filter
        {
            /// <summary>
            /// Must name a public property of InvlookupList, because Expression.Property throws if
            /// no such property exists.
            /// </summary>
            public string PropertyName { get; set; }
            /// <summary>
            /// Its runtime type becomes the constant's type, so it must match the property's type
            /// for Expression.Equal to build the comparison.
            /// </summary>
            public object Value { get; set; }
        }
        /// <summary>
        /// Builds one AND-ed equality predicate from a filter list and compiles it, so each Build
        /// call pays the compile cost once and the delegate can then test many rows.
        /// </summary>
        public class InventoryLookupExpressionBuilder
        {
            /// <summary>
            /// With one or two filters the list is left as it is, but with three or more the loop
            /// below removes every filter from the caller's list while consuming it.
            /// </summary>
            public static Func<InvlookupList, bool> Build(IList<Filter> filters)
            {
                // The same parameter object must be shared by every sub-expression and by the
                // final lambda, or the compiled delegate would reference an unbound parameter.
                ParameterExpression param = Expression.Parameter(typeof(InvlookupList), "t");

                // Stays null when no filter was added, and is then replaced by a constant true
                // further down.
                Expression expr = null;

                // If the filter list is empty, the loop below never runs and the predicate
                // matches every row.
                if (filters.Count == 1)
                    expr = GetExpression(param, filters[0]);
                else if (filters.Count == 2)
                    expr = GetExpression(param, filters[0], filters[1]);
                else
                {
                    // Consumes filters two at a time, and an odd leftover is AND-ed alone. For
                    // example, 5 filters give (0 AND 1), then (2 AND 3), then 4, and 4 filters
                    // give two pairs.
                    while (filters.Count > 0)
                    {
                        // The loop only runs with at least three filters, and after each pass
                        // either zero or at least two remain, so filters[1] always exists here.
                        var f1 = filters[0];
                        var f2 = filters[1];
                        if (expr == null)
                            expr = GetExpression(param, filters[0], filters[1]);
                        else
                            expr = Expression.AndAlso(expr, GetExpression(param, filters[0], filters[1]));

                        // Removal shifts the next pair to indexes 0 and 1 for the following pass.
                        filters.Remove(f1);
                        filters.Remove(f2);

                        // A single leftover cannot form a pair, so it is joined here and the list
                        // is emptied, which ends the loop.
                        if (filters.Count == 1)
                        {
                            expr = Expression.AndAlso(expr, GetExpression(param, filters[0]));
                            filters.RemoveAt(0);
                        }
                    }
                }

                // Covers an empty filter list, giving a predicate that accepts every row.
                if (expr == null)
                    expr = Expression.Constant(true);

                // Compiling turns the expression tree into a normal delegate that can be called
                // directly on InvlookupList instances.
                return Expression.Lambda<Func<InvlookupList, bool>>(expr, param).Compile();
            }

            /// <summary>
            /// Produces t.Property == Value for one filter.
            /// </summary>
            private static Expression GetExpression(ParameterExpression param, Filter filter)
            {
                MemberExpression member = Expression.Property(param, filter.PropertyName);
                ConstantExpression constant = Expression.Constant(filter.Value);
                return Expression.Equal(member, constant);
            }

            /// <summary>
            /// Joins two single-filter comparisons with a short-circuit AND, so the second is
            /// skipped when the first is false.
            /// </summary>
            private static BinaryExpression GetExpression(ParameterExpression param, Filter filter1, Filter filter2)
            {
                Expression bin1 = GetExpression(param, filter1);
                Expression bin2 = GetExpression(param, filter2);
                return Expression.AndAlso(bin1, bin2);
            }

        }

        /// <summary>
        /// One component line of an assembly: the assembled part, the component part, its quantity,
        /// cost, line total and warehouse.
        /// </summary>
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

        /// <summary>
        /// Result of a weighted-cost calculation, together with the totals and per-GRV lines that
        /// produced it.
        /// </summary>
        public class WeightedCostBreakdown
        {
            public double WeightedCost { get; set; }
            public double TotalQtyConsidered { get; set; }
            public double TotalCostConsidered { get; set; }
            /// <summary>
            /// Starts as an empty list, so callers can add to it without a null check.
            /// </summary>
            public List<GRVContribution> Contributions { get; set; } = new List<GRVContribution>();
        }

        /// <summary>
        /// One goods-received line that contributes quantity and price to a weighted cost.
        /// </summary>
        public class GRVContribution
        {
            public string GRVNumber { get; set; }
            public DateTime DeliveryDate { get; set; }
            public double Qty { get; set; }
            public double Price { get; set; }
            /// <summary>
            /// Recomputed on every read and rounded to two decimals; for example, Qty 3 at Price
            /// 2.499 gives 7.497, which becomes 7.5.
            /// </summary>
            public double LineCost => Math.Round(Qty * Price,2);
        }


        /// <summary>
        /// Quantity and cost for one line in a weighted-cost calculation, identified by Index.
        /// </summary>
        public class WCList
        {
            public double LineQty { get; set; }
            public double LineCost { get; set; }
            public int Index { get; set; }
        }

        /// <summary>
        /// Goods-received input for weighted cost: quantity, price, date and line and total
        /// discounts.
        /// </summary>
        public class WCGRVList
        {
            public double Qty { get; set; }
            public double Price { get; set; }
            public DateTime GRVDate { get; set; }
            public double LineDisc { get; set; }
            public double TotalDisc { get; set; }
        }

        /// <summary>
        /// Standard normal distribution helpers; they keep no fields, and each result depends only
        /// on its arguments.
        /// </summary>
        public static class NormalDistributionConfidenceCalculator
        {
            /// <summary>
            /// Binary-searches z in [0,1] for the point where NormalDistribution(z, 0, 1) crosses the given
            /// probability. It stops once the interval is narrower than 0.001, which takes 10
            /// halvings. The result is z from the last midpoint, not the final bound.
            /// </summary>
            public static double InverseNormalDistribution(double probability, double min, double max)
            {
                //find X value for which the NormalDistribution is the same as the supplied probability
                //it uses a binary search algorithm
                double z = 0;
                // The search range is fixed to [0,1], so only z values in that range can be
                // returned. A probability at or below NormalDistribution(0,0,1), which is 0.5,
                // drives z down to 1/1024, and one above NormalDistribution(1,0,1) drives it up to
                // 1 - 1/1024.
                double zLeft = 0;
                double zRight = 1;

                double errorMargin = Math.Pow(10, -3);
                while (zRight - zLeft > errorMargin)
                {
                    z = (zLeft + zRight) / 2;

                    // The CDF rises with z, so a value above the target means the crossing point
                    // lies to the left of the midpoint.
                    if (NormalDistribution(z, 0, 1) > probability)
                    {
                        zRight = z;
                    }
                    else
                    {
                        zLeft = z;
                    }
                }

                // Rescaling happens only when both bounds are positive; otherwise z is returned
                // unscaled. For example, z = 0.5 with min 10 and max 20 gives 15.
                if (max > 0 && min > 0)
                {
                    z = z * (max - min) + min;
                }

                return z;
            }

            /* returns P(X<=x), where x is a number, mean is the arithemtic mean of the dataset and sigma is the standard deviation*/
            public static double NormalDistribution(double x, double mean, double sigma)
            {
                int i;
                double cndResult, xNorm, xNormSq, threehalf, oneHalf, sixMin;
                // Standardises x; the sign is kept here because the branches below use it to
                // choose between the lower tail and its complement.
                double xNormAbsolute = (x - mean) / sigma;
                double xNormAbs = xNormAbsolute;

                // The magnitude selects one of three approximation ranges: near the centre,
                // middle, and far tail.
                double xNormAbsAbs = Math.Abs(xNormAbs);

                double[] ax = { 2.2352520354606837, 161.02823106855587, 1067.6894854603709, 18154.98125334356, 0.06568233791820745 };
                double[] bx = { 47.202581904688245, 976.0985517377767, 10260.932208618979, 45507.78933502673 };
                double[] cx = { 0.39894151208813466, 8.883149794388377, 93.50665613217785, 597.2702763948002, 2494.5375852903726, 6848.190450536283, 11602.65143764735, 9842.714838383978, 1.0765576773720192e-08 };
                double[] dx = { 22.266688044328117, 235.387901782625, 1519.3775994075547, 6485.558298266761, 18615.571640885097, 34900.95272114598, 38912.00328609327, 19685.429676859992 };
                double[] ex = { 0.215898534057957, 0.12740116116024736, 0.022235277870649807, 0.0014216191932278934, 2.9112874951168793e-05, 0.023073441764940174 };
                double[] fx = { 1.284260096144911, 0.4682382124808651, 6.59881378689285562e-2, 3.78239633202758244e-3, 7.29751555083966157e-5 };

                // In the central range a rational function of x squared, multiplied by x, is added
                // to 0.5. For example, x = mean gives x = 0, so the correction is 0 and the result
                // is exactly 0.5.
                if (xNormAbsAbs <= 0.66291)
                {
                    xNormSq = 0.0;
                    // Magnitudes at or below double.Epsilon are treated as having a square of 0.
                    if (xNormAbsAbs > double.Epsilon)
                        xNormSq = xNormAbs * xNormAbs;
                    xNorm = ax[4] * xNormSq;
                    threehalf = xNormSq;

                    for (i = 0; i <= 2; ++i)
                    {
                        xNorm = (xNorm + ax[i]) * xNormSq;
                        threehalf = (threehalf + bx[i]) * xNormSq;
                    }

                    // Uses the signed value, so negative x gives a correction below zero and a
                    // result under 0.5.
                    oneHalf = xNormAbs * (xNorm + ax[3]) / (threehalf + bx[3]);

                    double tempXAbs = oneHalf;
                    oneHalf = 0.5 + tempXAbs;
                }
                else if (xNormAbsAbs <= 5.656854248)
                {
                    // In the middle range, a rational function of |x| (built by the loop and
                    // finished below) is multiplied by an exponential factor to give the
                    // upper-tail probability.
                    xNorm = cx[8] * xNormAbsAbs;
                    threehalf = xNormAbsAbs;

                    for (i = 0; i < 7; ++i)
                    {
                        xNorm = (xNorm + cx[i]) * xNormAbsAbs;
                        threehalf = (threehalf + dx[i]) * xNormAbsAbs;
                    }

                    oneHalf = (xNorm + cx[7]) / (threehalf + dx[7]);
                    // Rounds |x| down to a multiple of 0.625. Since sixMin equals x² minus that
                    // value squared, the two Exp factors multiply to exp(-x²/2), with the exponent
                    // split into two parts.
                    xNormSq = Math.Floor(xNormAbsAbs * 1.6) / 1.6;
                    sixMin = (xNormAbsAbs - xNormSq) * (xNormAbsAbs + xNormSq);
                    oneHalf = Math.Exp(-(xNormSq * xNormSq * 0.5)) * Math.Exp(-(sixMin * 0.5)) * oneHalf;
                    // The computed value is the tail beyond |x|. Positive x takes its complement,
                    // and negative x keeps the tail as the lower-tail result.
                    cndResult = 1.0 - oneHalf;

                    if (xNormAbs > 0.0)
                    {
                        oneHalf = cndResult;
                    }
                }
                else
                {
                    // In the far tail the rational function is in 1/x², then it is divided by |x|
                    // and multiplied by the same split exponential as the middle range.
                    xNormSq = 1.0 / (xNormAbs * xNormAbs);
                    xNorm = ex[5] * xNormSq;
                    threehalf = xNormSq;

                    for (i = 0; i < 4; ++i)
                    {
                        xNorm = (xNorm + ex[i]) * xNormSq;
                        threehalf = (threehalf + fx[i]) * xNormSq;
                    }

                    oneHalf = xNormSq * (xNorm + ex[4]) / (threehalf + fx[4]);
                    oneHalf = (0.3989422804014327 - oneHalf) / xNormAbsAbs;
                    xNormSq = Math.Floor(xNormAbs * 1.6) / 1.6;
                    sixMin = (xNormAbs - xNormSq) * (xNormAbs + xNormSq);
                    oneHalf = Math.Exp(-(xNormSq * xNormSq * 0.5)) * Math.Exp(-(sixMin * 0.5)) * oneHalf;
                    cndResult = 1.0 - oneHalf;

                    if (xNormAbs > 0.0)
                    {
                        oneHalf = cndResult;
                    }
                }

                // Results smaller than double.Epsilon are returned as exactly 0.
                if (oneHalf < double.Epsilon)
                    oneHalf = 0.0;

                return oneHalf;
            }

            /// <summary>
            /// Returns the standard normal z whose cumulative probability is the given value, using
            /// a rational approximation chosen by which of three probability ranges it falls in.
            /// </summary>
            public static double NormInv(double probability)
            {
                double cutOff, sixMax, threeHalf;
                double result = 0.0;

                // Probabilities at or below 0 are clamped to the lower range boundary, so the
                // logarithm below never receives 0 or a negative number.
                if (probability <= 0.0)
                    probability = 0.02425;

                // Probabilities at or above 1 are clamped to the upper boundary and so handled by
                // the central branch. The upper-tail branch is therefore reached only for values
                // strictly between 0.97575 and 1.
                if (probability >= 1.0)
                    probability = 0.97575;

                // In the lower tail the variable is sqrt(-2 ln p), which grows as p approaches 0
                // and gives a negative z.
                if (probability < 0.02425)
                {
                    cutOff = Math.Sqrt(-2.0 * Math.Log(probability));
                    result = (((((-7.78489400243029e-3 * cutOff + -3.22396458041136e-1) * cutOff + -2.40075827716184) * cutOff + -2.54973253934373) * cutOff + 4.37466414146497) * cutOff + 2.93816398269878) / ((((7.78469570904146e-3 * cutOff + 3.22467129070040e-1) * cutOff + 2.445134137143) * cutOff + 3.75440866190742) * cutOff + 1);
                }
                else if (probability <= 0.97575)
                {
                    // The central branch is centred on 0.5, so p = 0.5 gives cutOff 0 and a result
                    // of exactly 0.
                    cutOff = probability - 0.5;
                    sixMax = cutOff * cutOff;
                    result = (((((-3.96968302866538e1 * sixMax + 2.20946098424521e2) * sixMax + -2.75928510446969e2) * sixMax + 1.38357751867269e2) * sixMax + -3.06647980661472e1) * sixMax + 2.50662827745924) * cutOff / (((((-5.44760987982241e1 * sixMax + 1.61585836858041e2) * sixMax + -1.55698979859887e2) * sixMax + 6.68013118877197e1) * sixMax + -1.32806815528857e1) * sixMax + 1);
                }
                else if (probability < 1.0)
                {
                    // The upper tail mirrors the lower-tail formula using 1 - p and negates the
                    // result, giving a positive z.
                    cutOff = Math.Sqrt(-2.0 * Math.Log(1 - probability));
                    result = -(((((-7.78489400243029e-3 * cutOff + -3.22396458041136e-1) * cutOff + -2.40075827716184) * cutOff + -2.54973253934373) * cutOff + 4.37466414146497) * cutOff + 2.93816398269878) / ((((7.78469570904146e-3 * cutOff + 3.22467129070040e-1) * cutOff + 2.445134137143) * cutOff + 3.75440866190742) * cutOff + 1);
                }

                return result;
            }

            /// <summary>
            /// Maps the standard z to a normal distribution with the given mean and spread. For
            /// example, probability 0.5 with mean 10 returns 10 for any sigma.
            /// </summary>
            public static double NormInv(double probability, double mean, double sigma)
            {
                double z = NormInv(probability);
                return sigma * z + mean;
            }
        }

        /// <summary>
        /// Per-item stock, order, cost and pricing figures shown for a supplier, including
        /// consignment quantities alongside normal ones.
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

        /// <summary>
        /// Minimal item identity for lookups: part number, description and barcode.
        /// </summary>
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

        /// <summary>
        /// Selects which of group, type or brand a filter applies to.
        /// </summary>
        public enum FilterType
        {
            Group,
            Type,
            Brand
        };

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
        /// One line of the stock adjustment report, with normal and consignment quantities and
        /// their price and cost.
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

        /// <summary>
        /// A row in the inventory code maintenance list; MasterAction is a per-row flag alongside
        /// the stock and pricing figures.
        /// </summary>
        public class InvCodeMaintList
        {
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
            /// <summary>
            /// The only bool on the row, used to mark the row.
            /// </summary>
            public bool MasterAction { get; set; }

        }

        public class GroupWarehouse
        {
            public string Warehouse { get; set; }
            public string BranchCode { get; set; }
        }

        public class InvWarehouseItem
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string Warehouse { get; set; }
            public double OnHandQty { get; set; }
            public double ConsOnHandQty { get; set; }
        }

        /// <summary>
        /// Item-level fields captured for a stock snapshot, without quantities.
        /// </summary>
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

        /// <summary>
        /// A per-warehouse snapshot row that adds on-hand and consignment quantities to the item
        /// details.
        /// </summary>
        public class InvSnapshot
        {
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

        /// <summary>
        /// Pairs an item with a related ItemCode and a Counted tally for that pair.
        /// </summary>
        public class ThreeSuggestions
        {
            public string ThisItemCode { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public int Counted { get; set; }
        }
    }

    /// <summary>
    /// Extension helpers on string arrays and strings.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Returns true on the first element equal to pat; a null array makes the foreach throw.
        /// </summary>
        public static bool Contains(this String[] stringarray, string pat)
        {
            bool res = false;
            foreach (string item in stringarray)
            {
                // The == operator compares strings by exact, case-sensitive value, so "abc" does
                // not match "ABC", and a null pat matches a null element.
                if (item == pat)
                {
                    res = true; break;
                }
            }
            return res;
        }
        /// <summary>
        /// Method to detect if a string contains any of the values.
        /// <para>Look for any of the values in the passed string and return result.  Comparison is relaxed when
        /// the target is null (return false) an empty string (return false), or zero values passed (again, return false)
        /// Returns true is values are detected and does not take apart values that have spaces ' '.
        /// e.g. values ("3 Star") and target "Made from 3 Star Whiskey." will return true.</para>
        /// </summary>
        /// <returns>Returns true or false, depending on whether values are detected in target.</returns>
        public static bool ContainsAny(this string str, params string[] values)
        {
            // A null values array would make values.Length throw, while an empty one returns
            // false.
            if (!string.IsNullOrEmpty(str) && values.Length > 0)
            {
                foreach (string s in values)
                {
                    // The substring search is ordinal and case-sensitive, and the method returns
                    // at the first value found, so later values are not checked.
                    if (str.Contains(s))
                        return true;
                }
            }
            return false;
        }
    }
}
