/*
 * Values one item's stock of a single type at a layered receipt cost. The chosen quantity is
 * matched against goods-received lines, newest delivery first, and each line's price has its
 * discount divided out. The matched layers are then costed oldest first and averaged over the
 * units they cover. When the chosen quantity is zero or negative, or no receipt line covers any of
 * it, the cost comes from GetLastReceivedCostInventory. The method opens its own data context and
 * keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {

        /// <summary>
        /// Same layered costing as above, but only consignment stock or only regular stock is used,
        /// never both together. All of that quantity is costed.
        /// </summary>
        public static double GetItemWeightedCostStockVal(string ItemCode, bool IsConsignment)
        {
            // A failure inside the try is rethrown, so this starting value is never handed back in
            // place of an error.
            double WeightedCost = 0;
            try
            {
                using (MelvinixDataContext Fdc = new MelvinixDataContext())
                {
                    double OnHand = 0;
                    // ConsOHQty is read with no null fallback, so it is a non-nullable column and
                    // FirstOrDefault gives 0 when no row matches. OnHandQty is nullable, so its ??
                    // 0 covers both a missing row and a NULL value.
                    if (IsConsignment)
                        OnHand = Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.ConsOHQty).FirstOrDefault();
                    else
                        OnHand = Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault() ?? 0;

                    // A non-positive quantity of the chosen stock type falls back to the last
                    // received cost.
                    if (OnHand <= 0) //No Qty On Hand Use Last Received Cost
                        WeightedCost = InventoryDLLINQ.GetLastReceivedCostInventory(ItemCode);
                    else
                    {
                        var GRVLines = new List<WCGRVList>();
                        GRVLines = Fdc.GRVLines.Where(x => x.PartNumber == ItemCode)
                                .Join(Fdc.GRVHeaders,
                                      GL => GL.GRVNumber,
                                      GH => GH.GRVNumber,
                                      (GL, GH) => new WCGRVList
                                      {
                                          GRVDate = (DateTime)GH.DeliveryDate,
                                          Price = (double)GL.Price,
                                          Qty = (double)GL.Qty,
                                          LineDisc = (double)GL.Discount,
                                          TotalDisc = (double)GH.DiscountPerc
                                      })
                                .OrderByDescending(x => x.GRVDate)
                                .ToList();

                        var WeightedCostGRVList = new List<WCList>();
                        var i = 0;
                        double QtySum = OnHand;
                        foreach (WCGRVList itm in GRVLines)
                        {
                            var wcgrv = new WCList();
                            wcgrv.Index = i;
                            // The line discount is used when it is above zero, otherwise the
                            // header discount, otherwise the plain rounded price. For example,
                            // 57.50 with no line discount and a 15% header discount gives 57.50 /
                            // 1.15 = 50.00.
                            wcgrv.LineCost = itm.LineDisc > 0 ? Math.Round(itm.Price, 2) / ((itm.LineDisc / 100) + 1) : itm.TotalDisc > 0 ? Math.Round(itm.Price, 2) / ((itm.TotalDisc / 100) + 1) : Math.Round(itm.Price, 2);
                            // With OnHand 12 and newest-first receipts of 10 and then 10, the
                            // layers kept are 10 and then 2. The zero check below runs before the
                            // add, so no empty layer is stored.
                            wcgrv.LineQty = QtySum < itm.Qty ? QtySum : itm.Qty;
                            if (QtySum == 0)
                                break;

                            WeightedCostGRVList.Add(wcgrv);
                            QtySum -= wcgrv.LineQty;
                            i++;
                        }

                        //Backward (Reverse List) Calculation
                        double TotalCost = 0;
                        double NewInvQty = OnHand;
                        // Sorting on Index descending reverses the newest-first order, so costing
                        // starts from the oldest layer kept.
                        WeightedCostGRVList = WeightedCostGRVList.OrderByDescending(x => x.Index).ToList();

                        foreach (var itm in WeightedCostGRVList)
                        {
                            // The layers add up to at most OnHand, so each is normally taken
                            // whole. For example, layers oldest first of 2 at 50.00 and 10 at
                            // 40.00 give 100.00 + 400.00 = 500.00.
                            if (NewInvQty <= itm.LineQty && NewInvQty > 0)
                            {
                                TotalCost += NewInvQty * itm.LineCost;
                                NewInvQty = 0;
                            }
                            else if (NewInvQty >= itm.LineQty)
                            {
                                TotalCost += itm.LineQty * itm.LineCost;
                                NewInvQty -= itm.LineQty;
                            }
                        }

                        // Only the units the layers cover are averaged; with no layers the last
                        // received cost is used.
                        var Qty = OnHand - QtySum;
                        // In the example, 500.00 / 12 = 41.67. If the receipts covered only 8 of
                        // 12 units, QtySum would end at 4 and the division would be by 8.
                        WeightedCost = Qty > 0 ? Math.Round((TotalCost / Qty), 2) : InventoryDLLINQ.GetLastReceivedCostInventory(ItemCode);
                    }
                }
            }
            catch (Exception exc)
            {
                // The original exception and its stack trace reach the caller unchanged.
                throw;
            }
            return WeightedCost;
        }

    }
}
