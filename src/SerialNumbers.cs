/*
 * Records serial-numbered stock and its movement history. InsertInventorySerialNumber adds one
 * InventorySerialNumber row and InsertSerialTransaction adds one SerialTransaction row. Each uses
 * its own MelvinixDataContext and rethrows any exception, so a failed write leaves no row and the
 * error reaches the caller. The enums supply the text stored as object and transaction types, and
 * the nested classes carry serial numbers captured against an order.
 */
using System;
using System.Collections.Generic;

namespace EldaRia
{
    public static class SerialNumbers
    {
        /// <summary>
        /// Member names are written as text by ToString, so renaming one changes what is stored;
        /// OPENINVOICE and GRV must match the literals in InvoiceNumberGuard.CancelNewInvoice.
        /// </summary>
        public enum SerObjectType
        {
            GRV,
            INVOICE,
            CREDIT,
            DISPATCHED,
            ETR,
            NONE,
            OPENINVOICE
        }
        /// <summary>
        /// Also stored by name. It uses DISP where SerObjectType uses DISPATCHED, so values of the
        /// two enums do not match as text.
        /// </summary>
        public enum SerialTransactionType
        {
            GRV,
            ETR,
            INVOICE,
            CREDIT,
            DISP,
            CHANGEITEMCODE,
            CHANGEREGID,
            CHANGEREGNUM,
            CHANGESERNUM,
            UPDATELOCATION,
            UPDATECALIBRE,
            UPDATEMODEL,
            UPDATEFATYPE,
            JOBCARD,
            JCVERIFIED,
            VERIFIED
        }

        public static void InsertInventorySerialNumber(string ItemCode, string Warehouse, string OrderNumber, string GRVNumber, string SerialNumber, string AltSerialNumber, SerObjectType SerOBT, Boolean TransStore, double Cost)
        {
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    InventorySerialNumber ISN = new InventorySerialNumber();

                    ISN.PartNumber = ItemCode;
                    ISN.Warehouse = Warehouse;
                    ISN.SerialNumber = SerialNumber;
                    ISN.CostPrice = Cost;
                    ISN.OrderNumber = OrderNumber;
                    ISN.GRVNumber = GRVNumber;
                    // The object number is the GRV number, whatever SerOBT is.
                    ISN.Objectnumber = GRVNumber;
                    ISN.AlternateSerialNumber = AltSerialNumber;
                    // A new serial starts open and undispatched; the received, delivered and
                    // dispatch dates are all set to now, and FARegID and SellingPrice to 0.
                    ISN.TransactionClosed = false;
                    ISN.Objecttype = SerOBT.ToString();
                    ISN.ObjectReceived = DateTime.Now;
                    ISN.ObjectDelivered = DateTime.Now;
                    ISN.SerialBarcodeImage = null;
                    ISN.Dispatched = false;
                    ISN.DispDate = DateTime.Now;
                    ISN.FARegID = 0;
                    ISN.TransStore = TransStore;
                    ISN.SellingPrice = 0;
                    // FADescription is NOT NULL: left null, the insert fails. 'NA' as InventoryDL's serial insert.
                    ISN.FADescription = "NA";

                    DB.InventorySerialNumbers.InsertOnSubmit(ISN);
                    DB.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void InsertSerialTransaction(string ItemCode, string Warehouse, string TransactionNumber, string SerialNumber, SerialTransactionType SerTransType)
        {
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    SerialTransaction STran = new SerialTransaction();

                    STran.Warehouse = Warehouse;
                    STran.SerialNumber = SerialNumber;
                    STran.TransactionType = SerTransType.ToString();
                    STran.PartNumber = ItemCode;
                    STran.TransactionNumber = TransactionNumber;
                    // Each movement is attributed to AppSession.UserName as it stands at the time
                    // of the call.
                    STran.User = AppSession.UserName;
                    STran.TransDate = DateTime.Now;

                    DB.SerialTransactions.InsertOnSubmit(STran);
                    DB.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Groups the serials captured for one order and GRV in one warehouse.
        /// </summary>
        public class NewSerialNumberHeader
        {
            public string OrderNumber { get; set; }
            public string GRVNumber { get; set; }

            public string Warehouse { get; set; }

            public string PINumber { get; set; }

            public List<NewSerialNumbers> SerialNumbers { get; set; }
        }

        /// <summary>
        /// Holds one item's serial numbers for the line identified by LineID.
        /// </summary>
        public class NewSerialNumbers
        {
            public int ID { get; set; }
            public string ItemCode { get; set; }
            public bool IsFA { get; set; }
            public int LineID { get; set; }
            public string SerialNumber { get; set; }
            public string FrameSerialNumber { get; set; }
            public string ReceiverSerialNumber { get; set; }
            public string AltSerialNumber { get; set; }
            public string PINumber { get; set; }
        }

    }
}
