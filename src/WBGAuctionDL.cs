/*
 * Lists one registered firearm for auction by reading its firearm record, its serial record and
 * the stock item for that serial's part number, then building a new auction row from them. The
 * auction row, the serial's new status and the firearm's on-auction flag are saved together in one
 * submit, and only then is a serial transaction logged. Any failure along the way is caught and
 * reported as false.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static class WBGAuctionDL
    {
         #region Firearms
        public static Boolean AddFAToAuction(int FARegID,string UserName)
        {
            Boolean res = false;
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {

                    FIREARMSALL fa = new FIREARMSALL();

                    fa = (from x in data.FIREARMSALLs where x.ID == FARegID select x).FirstOrDefault();
                    InventorySerialNumber invser = new InventorySerialNumber();
                    // The serial row links the firearm registration to a part number; if none
                    // matches, invser is null and the next query throws, which the catch turns
                    // into false.
                    invser = (from x in data.InventorySerialNumbers where x.FARegID == FARegID select x).FirstOrDefault();
                    Inventory inv = new Inventory();
                    // Part numbers are matched ignoring case and surrounding spaces, so "ab12 "
                    // finds "AB12".
                    inv = (from x in data.Inventories where x.PartNumber.ToUpper().Trim() == invser.PartNumber.ToUpper().Trim() select x).FirstOrDefault();
                    // The first config row supplies the auction fee as a percentage.
                    WBGConfig wbgc = data.WBGConfigs.FirstOrDefault();
                    WBGFirearm wbgfa = new WBGFirearm();
                    wbgfa.FARegID = FARegID;
                    wbgfa.PartNumber = invser.PartNumber;
                    wbgfa.Description = inv.Description;
                    wbgfa.Cost = (decimal)inv.LastReceivedCost.Value;
                    wbgfa.ReservedPrice = (decimal)inv.UnitPrice.Value;
                    wbgfa.AuctionPrice = (decimal)inv.UnitPrice;
                    // The fee is that percentage of the unit price, rounded to cents: a price of
                    // 1000 with a fee of 7.5 gives 1000 × 0.075 = 75.00.
                    wbgfa.AuctionFee = (decimal)Math.Round((double)inv.UnitPrice * (wbgc.AuctionFee/100d), 2);
                    wbgfa.SerialNumber = invser.SerialNumber;
                    wbgfa.RegisterNumber = invser.AlternateSerialNumber;
                    wbgfa.Type = fa.TYPE.ToUpper().Trim();
                    wbgfa.Make = fa.FrameMake.ToUpper().Trim();
                    wbgfa.Model = fa.MODEL.ToUpper().Trim();
                    wbgfa.Calibre = fa.CALIBRE.ToUpper().Trim();
                    wbgfa.ByUser = UserName;
                    // Status is copied here, before the serial's status is overwritten with
                    // "AUCTION" below, so the row keeps the serial's earlier status.
                    wbgfa.Status = invser.Objecttype;
                    wbgfa.DateAdded = DateTime.Now;
                    // Customer, invoice and auction-result fields are filled with "NA", false or
                    // the current time when the item is listed.
                    wbgfa.CustomerNumber = "NA";
                    wbgfa.CustomerName = "NA";
                    wbgfa.Address1 = "NA";
                    wbgfa.Address2 = "NA";
                    wbgfa.Address3 = "NA";
                    wbgfa.Address4 = "NA";
                    wbgfa.AddressCode = "NA";
                    wbgfa.CustomerID = "NA";
                    wbgfa.CustomerCell = "NA";
                    wbgfa.CustomerEmail = "NA";
                    wbgfa.IsCustInMelvinix = false;
                    wbgfa.Invoiced = false;
                    wbgfa.InvoiceNumber = "NA";
                    wbgfa.InvoiceDate = DateTime.Now;
                    wbgfa.AuctionSold = false;
                    wbgfa.AuctionDate = DateTime.Now;
                    wbgfa.AuctionReference = "NA";
                    wbgfa.Completed = false;
                    wbgfa.Closed = false;
                    wbgfa.OrderNumber = "NA";
                    wbgfa.AuctionRemoved = false;
                    wbgfa.RemoveDate = DateTime.Now;
                    wbgfa.Cancelled = false;
                    data.WBGFirearms.InsertOnSubmit(wbgfa);

                    invser.Objecttype = "AUCTION";
                    fa.OnAuction = true;
                    // This one submit saves the new row, the serial status and the firearm flag
                    // together; the transaction log below is written only after it succeeds.
                    data.SubmitChanges();
                    InventoryDL.SerialTransactionInsert(invser.Warehouse, invser.SerialNumber, "MOVE TO AUCTION", invser.PartNumber, "TO AUCTION ",
                        UserName, DateTime.Now);
                    res = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing record or a null price, ends in false with no
                // detail passed on.
                res = false;
            }
            return res;
        }

        #endregion
    }
}
