/*
 * Records serial-numbered stock through a LINQ data context. One method inserts an
 * InventorySerialNumber row, and another logs a SerialTransaction row. Each method uses its own
 * context and its own SubmitChanges call, so the two writes share no transaction: a caller doing
 * both can end up with one row saved without the other. The enums are stored by name, and the two
 * nested classes carry incoming serial lines grouped under an order header.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace EldaRia
{
    public static class SerialNumbers
    {
        /// <summary>
        /// Stored in Objecttype as the member name through ToString, not as its number, so renaming
        /// a member changes the text written from then on.
        /// </summary>
        public enum SerObjectType
        {
            GRV,
            INVOICE,
            CREDIT,
            DISPATCHED,
            ETR,
            NONE,
            OPENINVOICE,
        }

        /// <summary>
        /// Written to TransactionType by name, just as SerObjectType is, so a renamed member no
        /// longer matches text already stored.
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
            VERIFIED,
        }

        /// <summary>
        /// Objectnumber is set from GRVNumber. All three dates are set to the same current time,
        /// registration id starts at 0 and selling price at 0. Any failure is passed on to the
        /// caller, so it can tell that no row was saved.
        /// </summary>
        public static void InsertInventorySerialNumber(
          string ItemCode,
          string Warehouse,
          string OrderNumber,
          string GRVNumber,
          string SerialNumber,
          string AltSerialNumber,
          SerialNumbers.SerObjectType SerOBT,
          bool TransStore,
          double Cost)
        {
            try
            {
                // A new context is created per call and disposed on leaving the using, even when
                // SubmitChanges throws, so no queued insert outlives the call.
                using (FeroxDataContext feroxDataContext = new FeroxDataContext())
                {
                    // InsertOnSubmit only queues the row in the context; nothing reaches the
                    // database until SubmitChanges runs.
                    feroxDataContext.InventorySerialNumbers.InsertOnSubmit(new InventorySerialNumber()
                    {
                        PartNumber = ItemCode,
                        Warehouse = Warehouse,
                        SerialNumber = SerialNumber,
                        CostPrice = new double?(Cost),
                        OrderNumber = OrderNumber,
                        GRVNumber = GRVNumber,
                        Objectnumber = GRVNumber,
                        AlternateSerialNumber = AltSerialNumber,
                        TransactionClosed = new bool?(false),
                        Objecttype = SerOBT.ToString(),
                        ObjectReceived = new DateTime?(DateTime.Now),
                        ObjectDelivered = new DateTime?(DateTime.Now),
                        SerialBarcodeImage = null,
                        Dispatched = new bool?(false),
                        DispDate = new DateTime?(DateTime.Now),
                        FARegID = new int?(0),
                        TransStore = new bool?(TransStore),
                        SellingPrice = new double?(0.0)
                    });
                    // Sends the single queued insert. If it fails, the exception leaves the using
                    // block before any further step.
                    feroxDataContext.SubmitChanges();
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so this
                // handler has no effect on the result.
                throw;
            }
        }

        /// <summary>
        /// The user is read from ferox.PubClass.PUserName at insert time, and failures are
        /// passed on to the caller just as in the inventory insert.
        /// </summary>
        public static void InsertSerialTransaction(
          string ItemCode,
          string Warehouse,
          string TransactionNumber,
          string SerialNumber,
          SerialNumbers.SerialTransactionType SerTransType)
        {
            try
            {
                using (FeroxDataContext feroxDataContext = new FeroxDataContext())
                {
                    // TransDate comes from the client machine's local clock at the moment the row
                    // is built.
                    feroxDataContext.SerialTransactions.InsertOnSubmit(new SerialTransaction()
                    {
                        Warehouse = Warehouse,
                        SerialNumber = SerialNumber,
                        TransactionType = SerTransType.ToString(),
                        PartNumber = ItemCode,
                        TransactionNumber = TransactionNumber,
                        User = ferox.PubClass.PUserName,
                        TransDate = DateTime.Now
                    });
                    feroxDataContext.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// SerialNumbers has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public class NewSerialNumberHeader
        {
            public string OrderNumber { get; set; }

            public string GRVNumber { get; set; }

            public string Warehouse { get; set; }

            public string PINumber { get; set; }

            public List<SerialNumbers.NewSerialNumbers> SerialNumbers { get; set; }
        }

        /// <summary>
        /// PINumber here is separate from the header's PINumber, and nothing in this class keeps
        /// the two equal.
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
