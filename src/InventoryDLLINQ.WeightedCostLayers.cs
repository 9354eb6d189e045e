/*
 * Costs stock items by walking their goods-received lines, joined to their headers and ordered
 * newest delivery first, until the stock quantity is covered, then pricing from the oldest of
 * those covered layers. GetItemWeightedCostInvQty costs an adjustment quantity against current
 * on-hand plus consignment stock, and falls back to GetLastReceivedCostInventory when no stock
 * remains. GetItemActualCostInvQty rebuilds the quantity as of a transaction date and uses only
 * receipts delivered by then. GetItemWeightedCostDetails returns a per-receipt breakdown using
 * undiscounted prices. Each method opens and disposes its own data context and shares no state, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Data;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        //.GetItemWeightedCostInvQty(ItemCode, InvQty)
        public static double GetItemWeightedCostInvQty(string ItemCode, double InvQty)
        {
            // Stays 0.00 only if an exception escapes, and that case rethrows, so a normal return
            // always carries a computed or fallback cost.
            double result = 0.00;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // First I check the difrent in my current inventory
                    var CurrentQty = db.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault() ?? 0;
                    // Consignment stock is added to on-hand, so both kinds of stock are matched
                    // against receipts together.
                    var ConsQty = db.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.ConsOHQty).FirstOrDefault();

                    var TotalQty = CurrentQty + ConsQty;
                    // Zero or negative stock leaves no receipt layers to match, so the cost comes
                    // from the last receipt instead.
                    if (TotalQty <= 0)
                    {
                        // No Remainig Qty so default fo last Received cost  
                        result = GetLastReceivedCostInventory(ItemCode);
                    }
                    else
                    {
                        // Grab all GRV's from database
                        var iGrvs = (from GL in db.GRVLines
                                     where GL.PartNumber == ItemCode
                                     join GH in db.GRVHeaders on GL.GRVNumber equals GH.GRVNumber
                                     select new WCGRVList
                                     {
                                         // The explicit casts from nullable columns throw if a
                                         // delivery date, price, qty or discount is null, and the
                                         // rethrowing catch passes that error to the caller.
                                         GRVDate = (DateTime)GH.DeliveryDate,
                                         Price = (double)GL.Price,
                                         Qty = (double)GL.Qty,
                                         LineDisc = (double)GL.Discount,
                                         TotalDisc = (double)GH.DiscountPerc
                                     }).OrderByDescending(x => x.GRVDate).ToList();

                        // If there is still stock commense the costing for the remaining Qty

                        List<WCList> wglist = new List<WCList>();
                        // Index records each layer's newest-first position so the costing pass can
                        // later walk the layers in reverse.
                        var index = 0;
                        // Counts down the stock not yet matched to a receipt; each kept layer
                        // takes at most this much.
                        var remainQty = TotalQty;

                        foreach (var grv in iGrvs)
                        {

                            WCList wclist = new WCList();
                            wclist.Index = index;

                            // For each selected grv, Calculate the cost 
                            // I.E Removing the Discount % and calculating the rand for that percentage
                            if (grv.LineDisc > 0)
                            {
                                // The line discount takes precedence over the header discount. The
                                // rounded price is treated as discount-inclusive and the discount
                                // is divided out: for example, 115.00 at 15% gives 115 / 1.15 =
                                // 100.00, not 97.75.
                                wclist.LineCost = Math.Round(grv.Price, 2) / ((grv.LineDisc / 100) + 1);
                            }
                            else if (grv.TotalDisc > 0)
                            {
                                wclist.LineCost = Math.Round(grv.Price, 2) / ((grv.TotalDisc / 100) + 1);
                            }
                            else
                            {
                                wclist.LineCost = Math.Round(grv.Price, 2);
                            }

                            // Now, be it from a sale adjustment or rel adjustment sheet
                            // I need to see how much I have in stock 
                            // From my Current On Hand Qty
                            // Deduct each Line Qty to see until there is not Qty left
                            // This is how I know I am using the right or most recently received GRV to calulate my weighted Cost



                            // If the On Hand Quantity against the Line Quant is greater than 0 use that line
                            wclist.LineQty = remainQty < grv.Qty ? remainQty : grv.Qty;
                            // Else if the Quantity left is 0 then stop the loop
                            if (remainQty == 0)
                            {
                                // This runs after LineQty is set but before the add, so once stock
                                // is fully covered no zero-quantity layer is kept.
                                break;
                            }

                            wglist.Add(wclist);
                            // The oldest kept layer may be partial. With stock 15 and receipts of
                            // 10 then 10, the layers become 10 and 5.
                            remainQty -= wclist.LineQty;
                            index++;

                        }


                        // Take the Qtyes for the required GRV Qtys and Cost them against the Adjustment qty
                        var tqty = 0.00;
                        // The adjustment quantity is capped at stock on hand, so it never draws on
                        // more layers than were kept.
                        var lqty = InvQty <= TotalQty ? InvQty : TotalQty;
                        // Descending Index puts the oldest kept layer first, so the adjustment is
                        // costed from the oldest remaining stock.
                        var lq = (from p in wglist orderby p.Index descending select p).ToList();

                        foreach (var wcl in lq)
                        {


                            // Example: layers oldest-first 5 at 30.00 and 10 at 20.00, with InvQty
                            // 8. The first layer takes all 5 (150.00), leaving 3. The next takes 3
                            // (60.00), so tqty is 210.00.
                            if (lqty <= wcl.LineQty && lqty > 0)
                            {
                                tqty = tqty + (lqty * wcl.LineCost);
                                lqty = 0;
                            }
                            else if (lqty >= wcl.LineQty)
                            {
                                tqty = tqty + (wcl.LineQty * wcl.LineCost);
                                lqty = lqty - wcl.LineQty;
                            }
                        }


                        var tot_qty = Math.Min(InvQty <= TotalQty ? InvQty : TotalQty, TotalQty - remainQty);
                        // Dividing by the covered capped quantity gives the average, e.g. 210.00 / 8
                        // = 26.25.
                        result = tot_qty != 0 ? Math.Round(tqty / tot_qty, 2) : GetLastReceivedCostInventory(ItemCode);

                    }
                }
            }

            catch (Exception)
            {
                // The exception is rethrown unchanged, so the caller sees the original error and
                // stack trace.
                throw;
            }

            return result;
        }

        //.GetItemActualCostInvQty(ItemCode, InvQty, TransDate)
        public static double GetItemActualCostInvQty(string ItemCode, double InvQty, DateTime TransDate)
        {
            double result = 0.00;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // First I check the difrent between the current qty and transaction qty
                    var itemqty = GetTransactionQuantities(TransDate, ItemCode.ToString(), false, "NA", false, "", false);
                    var CurrentQty = db.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault() ?? 0;
                    var TotalCurrentQty = CurrentQty + itemqty[0] - itemqty[1] - itemqty[2] + itemqty[3] - itemqty[4];

                    // Now I get all my recived on the applicable date to calculate that cost against the new qty
                    var iGrvs = (from GL in db.GRVLines
                                 where GL.PartNumber == ItemCode
                                 join GH in db.GRVHeaders on GL.GRVNumber equals GH.GRVNumber
                                 where GH.DeliveryDate <= TransDate
                                 select new WCGRVList
                                 {
                                     GRVDate = (DateTime)GH.DeliveryDate,
                                     Price = (double)GL.Price,
                                     Qty = (double)GL.Qty,
                                     LineDisc = (double)GL.Discount,
                                     TotalDisc = (double)GH.DiscountPerc
                                 }).OrderByDescending(x => x.GRVDate).ToList();

                    // Start processing my list of GRVs 


                    List<WCList> wglist = new List<WCList>();
                    var index = 0;
                    // The layers are matched against the rebuilt historical quantity, not the
                    // current one.
                    var remainQty = TotalCurrentQty;

                    foreach (var grv in iGrvs)
                    {

                        WCList wclist = new WCList();
                        wclist.Index = index;

                        // For each selected grv, Calculate the cost 
                        // I.E Removing the Discount % and calculating the rand for that percentage
                        if (grv.LineDisc > 0)
                        {
                            wclist.LineCost = Math.Round(grv.Price, 2) / ((grv.LineDisc / 100) + 1);
                        }
                        else if (grv.TotalDisc > 0)
                        {
                            wclist.LineCost = Math.Round(grv.Price, 2) / ((grv.TotalDisc / 100) + 1);
                        }
                        else
                        {
                            wclist.LineCost = Math.Round(grv.Price, 2);
                        }

                        // Now, be it from a sale adjustment or rel adjustment sheet
                        // I need to see how much I have in stock 
                        // From my Current On Hand Qty
                        // Deduct each Line Qty to see until there is not Qty left
                        // This is how I know I am using the right or most recently received GRV to calulate my weighted Cost



                        // If the On Hand Quantity against the Line Quant is greater than 0 use that line
                        wclist.LineQty = remainQty < grv.Qty ? remainQty : grv.Qty;

                        // Else if the Quantity left is 0 then stop the loop
                        if (remainQty == 0)
                        {
                            // Layers stop being kept once the historical quantity is covered. If
                            // it is zero or negative at the start, the first receipt ends the loop
                            // and no layers are kept.
                            break;
                        }

                        wglist.Add(wclist);
                        remainQty -= wclist.LineQty;
                        index++;

                    }

                    // Take the Qtyes for the required GRV Qtys and Cost them against the Adjustment qty
                    var tqty = 0.00;
                    // Here the whole historical quantity is costed, so the result is the average
                    // cost of all covered layers, not of a requested quantity.
                    var lqty = TotalCurrentQty;
                    var lq = (from p in wglist orderby p.Index descending select p).ToList();

                    //Be it consumable or not, FIFO costing produces a multiline cost refelctive for the qty on
                    // the day and the costs of it

                    foreach (var wcl in lq)
                    {


                        if (lqty <= wcl.LineQty && lqty > 0)
                        {
                            tqty = tqty + (lqty * wcl.LineCost);
                            lqty = 0;
                        }
                        else if (lqty >= wcl.LineQty)
                        {
                            tqty = tqty + (wcl.LineQty * wcl.LineCost);
                            lqty = lqty - wcl.LineQty;
                        }
                    }

                    // Lastly, I take the Variance against the weight average qty
                    // i.e = (Multi line qty * multi costs) / the multiline qty

                    var tot_qty = TotalCurrentQty - remainQty;

                    // Only the quantity the receipts cover is averaged. Unlike
                    // GetItemWeightedCostInvQty, only exactly zero falls back to the last received
                    // cost; negative stock does not.
                    result = tot_qty == 0 ? GetLastReceivedCostInventory(ItemCode) : Math.Round(tqty / tot_qty, 2);

                }

            }

            catch (Exception)
            {


                throw;

            }

            return result;
        }

        //.GetItemWeightedCostDetails(ItemCode)
        public static WeightedCostBreakdown GetItemWeightedCostDetails(string ItemCode)
        {
            // Contributions is filled directly below, so the constructor is relied on to create
            // that list.
            WeightedCostBreakdown result = new WeightedCostBreakdown();
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // First I check the difrent in my current inventory
                    var item = db.Inventories.FirstOrDefault(x => x.PartNumber == ItemCode);
                    // A missing inventory row gives zero quantities here rather than an exception.
                    var CurrentQty = item?.OnHandQty ?? 0;
                    var ConsQty = item?.ConsOHQty ?? 0;

                    var TotalQty = CurrentQty + ConsQty;

                    // Grab all GRV's from database
                    var iGrvs = from gl in db.GRVLines
                                where gl.PartNumber == ItemCode
                                join gh in db.GRVHeaders on gl.GRVNumber equals gh.GRVNumber
                                orderby gh.DeliveryDate descending
                                select new
                                {
                                    // The receipt number is carried so each contribution can be
                                    // traced back to its receipt.
                                    gl.GRVNumber,
                                    gl.Qty,
                                    gl.Price,
                                    gh.DeliveryDate
                                };

                    // Process GRVs until we've accounted for TotalQty
                    double remaining = TotalQty;
                    double totalCost = 0;

                    foreach (var grv in iGrvs.ToList())
                    {
                        double lineQty = grv.Qty ?? 0;
                        // Only the price is rounded; neither line nor header discounts are removed
                        // here, so these figures can differ from the other two methods.
                        double linePrice = Math.Round(grv.Price ?? 0, 2);
                        // Example: stock 12, receipts 10 at 5.00 then 10 at 8.00. The
                        // contributions are 10 at 5.00 and 2 at 8.00, the total is 66.00, and the
                        // weighted cost is 5.50.
                        double toUse = Math.Min(lineQty, remaining);

                        // The receipt that finishes the match is still added, with only the part
                        // that was used.
                        result.Contributions.Add(new GRVContribution()
                        {
                            GRVNumber = grv.GRVNumber,
                            DeliveryDate = grv.DeliveryDate.Value,
                            Qty = toUse,
                            Price = linePrice
                        });

                        remaining -= toUse;
                        totalCost += toUse * linePrice;

                        // When stock starts at zero, the first receipt is added with quantity 0
                        // and the loop stops at once.
                        if (remaining <= 0) break;
                    }

                    // This is less than TotalQty when the receipts run out before the stock is
                    // covered.
                    result.TotalQtyConsidered = TotalQty - remaining;
                    result.TotalCostConsidered = Math.Round(totalCost, 2);
                    result.WeightedCost = result.TotalQtyConsidered > 0
                        ? Math.Round(totalCost / result.TotalQtyConsidered, 2)
                        : 0;

                    // Last received cost fallback
                    if (result.WeightedCost == 0)
                    {
                        result.WeightedCost = item?.LastReceivedCost ?? 0;
                    }
                }
            }

            catch
            {
                // The exception is rethrown unchanged, so a partly filled breakdown is never
                // returned.
                throw;
            }

            return result;
        }
    }
}
