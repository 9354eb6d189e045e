/*
 * Estimates an item's unit cost from its most recent goods received. It takes on-hand plus
 * consignment on-hand quantity, then walks the item's GRV lines, joined to their headers for
 * delivery dates, newest first. From each line it takes quantity until that total is covered, and
 * weights each line's rounded price by the quantity taken. Each contribution, the totals and the
 * weighted average go into the returned breakdown, with the last received cost used when the
 * average is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        
        public static WeightedCostBreakdown GetItemWeightedCostDetails(string ItemCode)
        {
            WeightedCostBreakdown breakdown = new WeightedCostBreakdown();

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // 1. Calculate total on hand quantity
                    var item = dc.Inventories.FirstOrDefault(x => x.PartNumber == ItemCode);
                    // A missing inventory row or a null quantity counts as zero, so an unknown
                    // part code gives a total available quantity of zero.
                    double onHandQty = (double)((item != null && item.OnHandQty.HasValue) ? item.OnHandQty.GetValueOrDefault() : 0);
                    double consOnHandQty = (item != null && item.ConsOHQty.HasValue) ? item.ConsOHQty.GetValueOrDefault() : 0;
                    double totalAvailableQty = onHandQty + consOnHandQty;

                    // 2. Get all GRV lines for this part number ordered by GRV delivery date (most recent first)
                    var grvLines = (from gl in dc.GRVLines
                                    join gh in dc.GRVHeaders on gl.GRVNumber equals gh.GRVNumber
                                    where gl.PartNumber == ItemCode
                                    orderby gh.DeliveryDate descending
                                    select new
                                    {
                                        GRVNumber = gl.GRVNumber,
                                        Qty = gl.Qty,
                                        Riel = gl.Price,
                                        DeliveryDate = gh.DeliveryDate
                                    }).ToList();

                    double totalQtyConsidered = 0;
                    double totalCostConsidered = 0;

                    // 3. Starting from most recent, add qty/cost until we cover the total on hand qty
                    foreach (var grv in grvLines)
                    {
                        double grvQty = (double)grv.Qty.GetValueOrDefault();
                        double grvRiel = (double)grv.Riel.GetValueOrDefault();
                        // The price is rounded before use, so the cost total is built from the
                        // same two-decimal price stored in each contribution.
                        double grvRielRounded = Math.Round(grvRiel, 2);

                        // Calculate how much of this GRV we should consider
                        double remainingQtyNeeded = totalAvailableQty - totalQtyConsidered;
                        // Caps the take at what is still needed, so the last line used may count
                        // only in part: with 100 available, 70 already counted and a line of 50,
                        // only 30 is taken. With zero available, the first line is recorded with
                        // quantity zero and the loop then stops.
                        double qtyToConsider = Math.Min(grvQty, remainingQtyNeeded);

                        // Add this GRV's contribution
                        breakdown.Contributions.Add(new GRVContribution
                        {
                            GRVNumber = grv.GRVNumber,
                            DeliveryDate = grv.DeliveryDate.Value,
                            Qty = qtyToConsider,
                            Price = grvRielRounded
                        });

                        totalQtyConsidered += qtyToConsider;
                        totalCostConsidered += qtyToConsider * grvRielRounded;

                        // Stop if we've covered all on hand qty
                        if (totalQtyConsidered >= totalAvailableQty)
                            break;
                    }

                    // 4. Calculate the weighted average cost
                    breakdown.TotalQtyConsidered = totalQtyConsidered;
                    breakdown.TotalCostConsidered = Math.Round(totalCostConsidered, 2);
                    // For example, 30 at 10.00 and 20 at 12.50 give a cost of 550 over 50 units,
                    // so the weighted cost is 11.00. A zero quantity yields 0 instead of dividing.
                    breakdown.WeightedCost = totalQtyConsidered > 0 ? Math.Round(totalCostConsidered / totalQtyConsidered, 2) : 0;

                    // If no GRV contributions found, fall back to last received cost
                    if (breakdown.WeightedCost == 0)
                    {
                        // This runs whenever the average is zero, including lines whose prices are
                        // all zero, not only when no lines were found.
                        breakdown.WeightedCost = (double)(item?.LastReceivedCost ?? 0);
                    }
                }
                return breakdown;
            }
            catch
            {
                // Rethrows unchanged, so query and conversion errors reach the caller with their
                // original stack.
                throw;
            }
        }

        
    }

}
