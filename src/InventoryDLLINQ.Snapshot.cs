/*
 * Builds a daily inventory snapshot and reads one back. CreateInventorySnapshot walks the
 * warehouse item list, enriches each stocked row with catalog data from GetSnapshotInvItem,
 * serializes the list to XML and stores it as one InvSnapShots row stamped with today's date.
 * GetInventorySnapshot finds the row for a given date and deserializes it into the same list type.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        #region INVENTORYWAREHOUSE

        #region GETITEMS


        #endregion
        #region SNAPSHOT

        /// <summary>
        /// Returns the built list whether or not anything was stored, so an empty result means no
        /// row was written.
        /// </summary>
        public static List<InvSnapshot> CreateInventorySnapshot()
        {
            List<InvSnapshot> ResultList = new List<InvSnapshot>();
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                List<InvWarehouseItem> InvWH = new List<InvWarehouseItem>();
                InvWH = GetInventoryWarehouseItemList("*", "*");
                foreach (InvWarehouseItem item in InvWH)
                {
                    // A row is kept if either quantity is nonzero; for example, on-hand 0 and
                    // consigned 5 is kept, while 0 and 0 is skipped.
                    if (item.OnHandQty != 0 || item.ConsOnHandQty != 0)
                    {
                        InvSnapshot Snap = new InvSnapshot();
                        // Opens its own data context per item, so each kept row costs a separate
                        // query.
                        SnapshotInvItem Inv = GetSnapshotInvItem(item.ItemCode);
                        Snap.ItemCode = item.ItemCode;
                        Snap.Barcode = Inv.Barcode;
                        Snap.Description = Inv.Description;
                        Snap.Warehouse = item.Warehouse;
                        Snap.InvGroup = Inv.InventoryGroup;
                        Snap.InvType = Inv.InventoryType;
                        Snap.InvCategory = Inv.InventoryCategory;
                        Snap.ConsOHQty = item.ConsOnHandQty;
                        Snap.OHQty = item.OnHandQty;
                        Snap.LRCost = Inv.LRCost;
                        Snap.UnitPrice = Inv.SellingPrice;
                        ResultList.Add(Snap);
                    }
                }
                XmlSerializer serializer = new XmlSerializer(typeof(List<InvSnapshot>));
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, ResultList);

                // With no stocked items, no snapshot row is inserted, and a later read for this
                // date finds nothing unless another row exists.
                if(ResultList.Count > 0)
                {
                    // ToArray copies only the serialized Length, so the stored bytes are the XML
                    // itself.
                    var XMLBytes = stream.ToArray();
                    var InvSnap = new InvSnapShot();
                    // Only midnight of the current day is stored, so readers must pass a date
                    // whose time part is zero to match.
                    InvSnap.DateAndTime = DateTime.Now.Date;
                    InvSnap.StoredData = XMLBytes;
                    DC.InvSnapShots.InsertOnSubmit(InvSnap);
                    DC.SubmitChanges();
                }

                stream.Dispose();
                Thread.Sleep(1000);
            }
            return ResultList;
        }

        public static SnapshotInvItem GetSnapshotInvItem(String ItemCode)
        {
            SnapshotInvItem item = new SnapshotInvItem();
            using(MelvinixDataContext DC = new MelvinixDataContext())
            {
                // FirstOrDefault yields null when no Inventories row has that PartNumber; if
                // several match, the database order decides which one is used.
                item = DC.Inventories
                    .Where(Inv => Inv.PartNumber == ItemCode)
                    .Select(Inv => new SnapshotInvItem
                    {
                        ItemCode = ItemCode,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        InventoryGroup = Inv.InventoryGroup,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory,
                        SellingPrice = Convert.ToDouble(Inv.UnitPrice),
                        LRCost = Convert.ToDouble(Inv.LastReceivedCost)
                    }).FirstOrDefault();
            }
            return item;
        }

        /// <summary>
        /// Returns an empty list when no row matches or the stored data is null, so callers cannot
        /// tell a missing snapshot from an empty one.
        /// </summary>
        public static List<InvSnapshot> GetInventorySnapshot(DateTime Date)
        {
            List<InvSnapshot> InvSnapshotItem = new List<InvSnapshot>();
            using(MelvinixDataContext DC = new MelvinixDataContext())
            {
                InvSnapShot InvSnap = new InvSnapShot();
                // Equality is exact, so a date carrying a time of day matches nothing; with
                // several rows for one date, the first returned is used.
                InvSnap = DC.InvSnapShots.Where(x => x.DateAndTime == Date).FirstOrDefault();
                XmlSerializer Serializer = new XmlSerializer(typeof(List<InvSnapshot>));
                if (InvSnap != null && InvSnap.StoredData != null)
                {
                    using(MemoryStream MS = new MemoryStream(InvSnap.StoredData.ToArray()))
                    {
                        InvSnapshotItem = (List<InvSnapshot>) Serializer.Deserialize(MS);
                    }
                }
            }
            return InvSnapshotItem;
        }

        #endregion
        #endregion
    }
}
