using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        public static double GetItemWeightedCost(string ItemCode)
        {
            try
            {
                // Any exception, including a missing item record, is swallowed, and the method
                // returns 0 in that case.
                using (MelvinixDataContext Fdc = new MelvinixDataContext())
                {
                    var item = Fdc.Inventories.FirstOrDefault(x => x.PartNumber == ItemCode);
                    double OnhandQty = item?.OnHandQty ?? 0;
                    double ConsQty = item?.ConsOHQty ?? 0;
                    double InvQty = OnhandQty + ConsQty;

                    var GRVLines = Fdc.GRVLines
                        .Where(x => x.PartNumber == ItemCode)
                        .Join(Fdc.GRVHeaders,
                              gl => gl.GRVNumber,
                              gh => gh.GRVNumber,
                              (gl, gh) => new { gl, gh })
                        .OrderByDescending(h => h.gh.DeliveryDate)
                        .Select(h => h.gl)
                        .ToList();

                    double totalCost = 0;
                    double accumQty = 0;

                    foreach (var GL in GRVLines)
                    {
                        double qty = GL.Qty ?? 0;
                        double price = Math.Round(GL.Price ?? 0, 2);

                        // Fills the on-hand quantity from the newest deliveries back. Example: on
                        // hand 10 with receipts of 6 @ 5.00 (newest) and 8 @ 4.00 uses 6 + 4,
                        // giving (30 + 16) / 10 = 4.60.
                        double needed = InvQty - accumQty;
                        double usedQty = Math.Min(qty, needed);

                        accumQty += usedQty;
                        totalCost += usedQty * price;

                        if (accumQty >= InvQty)
                            break;
                    }

                    // This writes the computed cost back to the item, so calling it changes data
                    // as well as reading it. When nothing is accumulated, or the average rounds to
                    // 0, the item's last received cost is stored instead.
                    item.StandardCost = accumQty > 0 ? Math.Round(totalCost / accumQty, 2) : 0;
                    if (item.StandardCost == 0)
                        item.StandardCost = item.LastReceivedCost;

                    Fdc.SubmitChanges();

                    // Returns the same value that was stored above, except that a 0 average with
                    // some quantity still returns 0, while the stored cost falls back.
                    return accumQty > 0 ? Math.Round(totalCost / accumQty, 2) : (double)item.LastReceivedCost;
                }
            }
            catch
            {
                return 0;
            }
        }
        public static double GetItemWeightedCostInvQty(string ItemCode, double InvQty)
        {
            double WeightedCost = 0;
            try
            {
                using (MelvinixDataContext Fdc = new MelvinixDataContext())
                {
                    // Value throws when the item has no record or OnHandQty is null. The rethrow
                    // below passes that to the caller.
                    var OnhandQty = Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault().Value;
                    var ConsQty = Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.ConsOHQty).FirstOrDefault();

                    var InvQtyOnHand = OnhandQty + ConsQty;

                    // When the combined quantity is 0 or negative, the last received cost is used
                    // and the receipts are not read.
                    if (InvQtyOnHand <= 0) //No Qty On Hand Use Last Received Cost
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
                                          GRVDate = (System.DateTime)GH.DeliveryDate,
                                          Price = (double)GL.Price,
                                          Qty = (double)GL.Qty,
                                          LineDisc = (double)GL.Discount,
                                          TotalDisc = (double)GH.DiscountPerc
                                      })
                                .OrderByDescending(x => x.GRVDate)
                                .ToList();

                        // Builds cost layers newest first until the on-hand quantity is covered.
                        // Each layer's LineQty is capped at the quantity still uncovered.
                        var WeightedCostGRVList = new List<WCList>();
                        var i = 0;
                        double QtySum = InvQtyOnHand;
                        foreach (WCGRVList itm in GRVLines)
                        {
                            var wcgrv = new WCList();
                            wcgrv.Index = i;
                            // Divides the rounded price by (1 + discount/100) to take the discount
                            // out; the line discount wins and the header discount is used only
                            // when the line has none. Example: price 115.00 with 15% gives 115 /
                            // 1.15 = 100.00.
                            wcgrv.LineCost = itm.LineDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.LineDisc / 100) + 1) : itm.TotalDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.TotalDisc / 100) + 1) : Math.Round((double)itm.Price, 2);
                            wcgrv.LineQty = QtySum < (double)itm.Qty ? QtySum : (double)itm.Qty;
                            // The break is after LineQty is set, so a layer built when nothing is
                            // left is dropped. If the receipts run out first, the layers cover
                            // less than on hand.
                            if (QtySum == 0)
                                break;

                            WeightedCostGRVList.Add(wcgrv);
                            QtySum -= wcgrv.LineQty;
                            i++;
                        }

                        //Backward (Reverse List) Calculation
                        double TotalCost = 0;
                        // The requested quantity is capped at what is on hand, so the cost never
                        // reaches past the layers built.
                        double NewInvQty = InvQty <= InvQtyOnHand ? InvQty : InvQtyOnHand;
                        WeightedCostGRVList = WeightedCostGRVList.OrderByDescending(x => x.Index).ToList();

                        foreach (var itm in WeightedCostGRVList)
                        {
                            // The list is reversed, so this loop starts from the oldest layer
                            // kept. A layer takes the whole remaining quantity when it fits, or
                            // else all of its own quantity, and the loop goes on until nothing is
                            // left to cost.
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

                        //Qty Diffrence
                        double Qty = InvQty <= InvQtyOnHand ? InvQty : InvQtyOnHand;
                        // Divides by the capped quantity, not by what the layers actually covered.
                        // If the layers fall short, the result is lower than a true average. A
                        // requested quantity of 0 gives a division by zero, and the result is NaN
                        // or infinite, not an exception.
                        WeightedCost = Math.Round((TotalCost / Qty), 2);
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return WeightedCost;
        }

        /// <summary>
        /// Same layered costing as above, but only consignment stock or only regular stock is used,
        /// never both together. All of that quantity is costed.
        /// </summary>
        public static double GetItemWeightedCostStockVal(string ItemCode, bool IsConsignment)
        {
            double WeightedCost = 0;
            try
            {
                using (MelvinixDataContext Fdc = new MelvinixDataContext())
                {
                    double OnHand = 0;
                    if (IsConsignment)
                        OnHand = (double)Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.ConsOHQty).FirstOrDefault();
                    else
                        OnHand = (double)Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault().Value;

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
                            wcgrv.LineCost = itm.LineDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.LineDisc / 100) + 1) : itm.TotalDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.TotalDisc / 100) + 1) : Math.Round((double)itm.Price, 2);
                            wcgrv.LineQty = QtySum < (double)itm.Qty ? QtySum : (double)itm.Qty;
                            if (QtySum == 0)
                                break;

                            WeightedCostGRVList.Add(wcgrv);
                            QtySum -= wcgrv.LineQty;
                            i++;
                        }

                        //Backward (Reverse List) Calculation
                        double TotalCost = 0;
                        double NewInvQty = (double)OnHand;
                        WeightedCostGRVList = WeightedCostGRVList.OrderByDescending(x => x.Index).ToList();

                        foreach (var itm in WeightedCostGRVList)
                        {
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

                        // OnHand is positive here, so the division is defined. Any shortfall in
                        // the layers still lowers the result.
                        var Qty = (double)OnHand;
                        WeightedCost = Math.Round((TotalCost / Qty), 2);
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return WeightedCost;
        }

        /// <summary>
        /// Costs InvQty against the receipts delivered on or before TransDate. The layers are sized
        /// by the quantity worked out from the transactions.
        /// </summary>
        public static double GetItemActualCostInvQty(string ItemCode, double InvQty, DateTime TransDate)
        {
            double WeightedCost = 0;
            try
            {
                using (MelvinixDataContext Fdc = new MelvinixDataContext())
                {
                    #region Transactions

                    //Get the SO Dispatch, Purchase Return, Production Requisition for the Selected Date Range.
                    double[] ProdTransaction = InventoryDLLINQ.GetTransactionQuantities(TransDate, ItemCode.ToString(), false, "NA", false, "", false);
                    var OnhandQty = Fdc.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.OnHandQty).FirstOrDefault().Value;
                    // ProdTransaction[2] is added and then subtracted, so it cancels out. The
                    // result is on-hand minus [0] and [1], plus [3].
                    var finalInvQty = (double)OnhandQty + (-(double)ProdTransaction[0]) - (double)ProdTransaction[1] + (double)ProdTransaction[2] + (double)ProdTransaction[3] - (double)ProdTransaction[2];

                    #endregion

                    var GRVLines = new List<WCGRVList>();
                    GRVLines = Fdc.GRVLines.Where(x => x.PartNumber == ItemCode)
                            .Join(Fdc.GRVHeaders,
                                  GL => GL.GRVNumber,
                                  GH => GH.GRVNumber,
                                  (GL, GH) => new { GL, GH })
                            .Where(h => (h.GH.DeliveryDate <= TransDate))
                            .Select(x => new WCGRVList
                            {
                                GRVDate = (DateTime)x.GH.DeliveryDate,
                                Price = (double)x.GL.Price,
                                Qty = (double)x.GL.Qty,
                                LineDisc = (double)x.GL.Discount,
                                TotalDisc = (double)x.GH.DiscountPerc
                            })
                            .OrderByDescending(x => x.GRVDate)
                            .ToList();

                    var WeightedCostGRVList = new List<WCList>();
                    var i = 0;
                    // When finalInvQty is 0 or negative, no layer gets a positive quantity.
                    // Negative layer quantities make the sums below unreliable.
                    double QtySum = finalInvQty;
                    foreach (WCGRVList itm in GRVLines)
                    {
                        var wcgrv = new WCList();
                        wcgrv.Index = i;
                        wcgrv.LineCost = itm.LineDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.LineDisc / 100) + 1) : itm.TotalDisc > 0 ? Math.Round((double)itm.Price, 2) / ((itm.TotalDisc / 100) + 1) : Math.Round((double)itm.Price, 2);
                        wcgrv.LineQty = QtySum < (double)itm.Qty ? QtySum : (double)itm.Qty;
                        if (QtySum == 0)
                            break;

                        WeightedCostGRVList.Add(wcgrv);
                        QtySum -= wcgrv.LineQty;
                        i++;
                    }

                    //Qty Diffrence
                    double TotalCost = 0;
                    // Unlike the methods above, InvQty is not capped at finalInvQty. Any quantity
                    // beyond the layers adds no cost but still counts in the divisor.
                    double NewInvQty = InvQty;
                    WeightedCostGRVList = WeightedCostGRVList.OrderByDescending(x => x.Index).ToList();
                    foreach (var itm in WeightedCostGRVList)
                    {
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

                    var Qty = InvQty;
                    // An InvQty of 0 gives NaN or infinity here.
                    WeightedCost = Math.Round((TotalCost / Qty), 2);
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return WeightedCost;
        }
    }
}
