/*
 * Reads and updates back-order data: the InventoryBackOrder header, its InventoryBackOrderLine
 * lines, the OrderLine and OrderHeader rows they came from, and the OrderLineBO link table. Almost
 * every line method has a twin ending in Alias with the same SQL, except that it matches the line
 * by AliasItemcode instead of PartNumber. Most updates take an optional open SqlConnection. When
 * one is passed, the statement goes through SharedConnection.Execute on it; otherwise it runs by
 * itself through the Db helpers or on a fresh connection from DbConfig.MainConnectionString. The
 * line updates move a line through supplier assignment, purchase order, goods receipt and
 * invoicing, and CheckBOCompleted then totals the lines to set the header's Completed flag.
 * Methods that open their own connection catch SqlException and discard it, so they leave rows
 * unchanged or return defaults rather than throwing; the invoicing and OrderLine quantity updates,
 * which go to SharedConnection.Execute even without a connection, pass it on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class BOrders
    {
        #region Retrieve

        /// <summary>
        /// Looks up StandardCost for the Inventory row whose Partnumber equals ItemCode. A missing
        /// row and a NULL cost both give 0.0, so a zero result cannot tell an unknown part from a
        /// zero-cost one.
        /// </summary>
        public static double GetInventoryStandardCost(string ItemCode)
        {
            double StandardCost = 0.0;
            Db.TryRead(
                "SELECT StandardCost from Inventory where Partnumber = @ItemCode",
                reader =>
                {
                    if (reader.GetValue(0) == DBNull.Value)
                    {
                        StandardCost = 0.0;
                    }
                    else
                    {
                        StandardCost = Convert.ToDouble(reader.GetValue(0));
                    }
                },
                Db.Text("@ItemCode", ItemCode));
            return StandardCost;
        }

        /// <summary>
        /// Returns the customer of back-order header BONumber as text. The string "0" comes back
        /// when no header matches, and a NULL CustomerNumber becomes an empty string because
        /// DBNull.Value.ToString() is empty.
        /// </summary>
        public static string GetCustomerNumber(string BONumber)
        {
            string CustomerNumber = "0";
            Db.TryRead(
                "SELECT CustomerNumber from InventoryBackOrder where BONumber = @BONumber",
                reader =>
                {
                    CustomerNumber = reader.GetValue(0).ToString();
                },
                Db.Text("@BONumber", BONumber));
            return CustomerNumber;
        }

        #endregion

        #region Update

        /// <summary>
        /// Records which supplier fills a back-order line, matched by PartNumber within BONumber.
        /// Passing an open connection runs the update on the caller's connection alongside its
        /// other statements; with null it runs by itself through Db.TryExecute.
        /// </summary>
        public static void UpdateInventoryBackOrderLineSupplierID(
            string ItemCode, string SupplierID, string BONumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET [SupplierID] = @SupplierID where PartNumber = @ItemCode AND BONumber = @BONumber", new { SupplierID, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET [SupplierID] = @SupplierID where PartNumber = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@SupplierID", SupplierID),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Same supplier update, but ItemCode is compared with AliasItemcode instead of PartNumber.
        /// </summary>
        public static void UpdateInventoryBackOrderLineSupplierIDAlias(
            string ItemCode, string SupplierID, string BONumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET [SupplierID] = @SupplierID where AliasItemcode = @ItemCode AND BONumber = @BONumber", new { SupplierID, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET [SupplierID] = @SupplierID where AliasItemcode = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@SupplierID", SupplierID),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Marks the line as ordered: OrderPlaced becomes 1 and OrderPlacedDate takes the database
        /// server's clock through GETDATE(), not this machine's. ExpectedDate is left alone;
        /// UpdateInventoryBackOrderLinePOrderPlaced sets all three.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderCreated(
            string ItemCode, string BONumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE() where PartNumber = @ItemCode AND BONumber = @BONumber", new { ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE() where PartNumber = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Alias form of the order-placed flag update, matching on AliasItemcode.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderCreatedAlias(
            string ItemCode, string BONumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE() where AliasItemcode = @ItemCode AND BONumber = @BONumber", new { ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE() where AliasItemcode = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Marks the line invoiced and delivered. InvQty is added to InvoiceQty rather than
        /// replacing it, so partial invoices build up: a stored 2 plus InvQty 3 gives 5.
        /// InvoiceNumber keeps only the latest invoice. There is no Db fallback here; externalConn,
        /// even when null, goes straight to SharedConnection.Execute. CheckBOCompleted compares
        /// these running totals with RequiredQty.
        /// </summary>
        public static void UpdateInventoryBackOrderLineInvoiced(
            string ItemCode, string BONumber, string InvoiceNumber, double InvQty,
            SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET Invoiced = 1, InvoiceNumber = @InvoiceNumber, InvoiceQty = InvoiceQty + @InvQty, CustDelivered = 1, DeliverDate = GETDATE() WHERE PartNumber = @ItemCode AND BONumber = @BONumber",
                new { InvoiceNumber, InvQty, ItemCode, BONumber });
        }

        /// <summary>
        /// Alias form of the invoicing update, with the same additive InvoiceQty.
        /// </summary>
        public static void UpdateInventoryBackOrderLineInvoicedAlias(
            string ItemCode, string BONumber, string InvoiceNumber, double InvQty,
            SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET Invoiced = 1, InvoiceNumber = @InvoiceNumber, InvoiceQty = InvoiceQty + @InvQty, CustDelivered = 1, DeliverDate = GETDATE() WHERE AliasItemcode = @ItemCode AND BONumber = @BONumber",
                new { InvoiceNumber, InvQty, ItemCode, BONumber });
        }

        /// <summary>
        /// Stores the purchase order number on the line; a later call overwrites the earlier
        /// PONumber.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderNumber(
            string ItemCode, string BONumber, string POrderNumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET PONumber = @POrderNumber where PartNumber = @ItemCode AND BONumber = @BONumber", new { POrderNumber, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET PONumber = @POrderNumber where PartNumber = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@POrderNumber", POrderNumber),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Alias form of the PONumber update, matching on AliasItemcode.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderNumberAlias(
            string ItemCode, string BONumber, string POrderNumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET PONumber = @POrderNumber where AliasItemcode = @ItemCode AND BONumber = @BONumber", new { POrderNumber, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET PONumber = @POrderNumber where AliasItemcode = @ItemCode AND BONumber = @BONumber",
                    Db.Text("@POrderNumber", POrderNumber),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Writes the header's Completed value exactly as given; CheckBOCompleted passes 1 or 0
        /// converted from its bool. There is no connection parameter, so this always runs by itself
        /// through Db.TryExecute.
        /// </summary>
        public static void UpdateInventoryBackOrderCompleted(string BONumber, int Completed)
        {
            Db.TryExecute("UPDATE InventoryBackOrder SET Completed = @Completed where BONumber = @BONumber",
                new SqlParameter("@Completed", Completed),
                Db.Text("@BONumber", BONumber));
        }

        /// <summary>
        /// Order-placed update that also stores ExpectedDate, on its own connection from
        /// DbConfig.MainConnectionString. A SqlException from opening or executing is caught and
        /// dropped, so the caller gets no sign of whether the row changed.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderPlaced(
            string ItemCode, string BONumber, DateTime ExpectedDate)
        {
            try
            {
                string connectionString = DbConfig.MainConnectionString;

                try
                {
                    using (var myCon = new SqlConnection(connectionString))
                    {
                        myCon.Open();
                        SqlCommand myCommand = new SqlCommand("UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE(), ExpectedDate = @ExpectedDate where PartNumber = @ItemCode AND BONumber = @BONumber", myCon);
                        myCommand.CommandType = CommandType.Text;
                        // The date is bound as a typed DateTime parameter, so no date text
                        // formatting is involved.
                        myCommand.Parameters.Add(new SqlParameter("@ExpectedDate", ExpectedDate));
                        myCommand.Parameters.Add(Db.Text("@ItemCode", ItemCode));
                        myCommand.Parameters.Add(Db.Text("@BONumber", BONumber));
                        myCommand.ExecuteNonQuery();
                        myCon.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Alias form of the order-placed update with ExpectedDate, matching on AliasItemcode.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderPlacedAlias(
            string ItemCode, string BONumber, DateTime ExpectedDate)
        {
            try
            {
                string connectionString = DbConfig.MainConnectionString;

                try
                {
                    using (var myCon = new SqlConnection(connectionString))
                    {
                        myCon.Open();
                        SqlCommand myCommand = new SqlCommand("UPDATE InventoryBackOrderLine SET OrderPlaced = 1, OrderPlacedDate = GETDATE(), ExpectedDate = @ExpectedDate where AliasItemcode = @ItemCode AND BONumber = @BONumber", myCon);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.Add(new SqlParameter("@ExpectedDate", ExpectedDate));
                        myCommand.Parameters.Add(Db.Text("@ItemCode", ItemCode));
                        myCommand.Parameters.Add(Db.Text("@BONumber", BONumber));
                        myCommand.ExecuteNonQuery();
                        myCon.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }

        public static double GetBOrderLineRecQty(string ItemCode, string BONumber)
        {
            double RecQty = 0.0;
            Db.TryRead(
                "SELECT ReceivedQty FROM InventoryBackOrderLine WHERE PartNumber = @ItemCode AND BONumber = @BONumber",
                reader =>
                {
                    RecQty = Convert.ToDouble(reader.GetValue(0).ToString());
                },
                Db.Text("@ItemCode", ItemCode),
                Db.Text("@BONumber", BONumber));
            return RecQty;
        }

        /// <summary>
        /// Alias form of the ReceivedQty read.
        /// </summary>
        public static double GetBOrderLineRecQtyAlias(string ItemCode, string BONumber)
        {
            double RecQty = 0.0;
            Db.TryRead(
                "SELECT ReceivedQty FROM InventoryBackOrderLine WHERE AliasItemcode = @ItemCode AND BONumber = @BONumber",
                reader =>
                {
                    RecQty = Convert.ToDouble(reader.GetValue(0).ToString());
                },
                Db.Text("@ItemCode", ItemCode),
                Db.Text("@BONumber", BONumber));
            return RecQty;
        }

        /// <summary>
        /// Reads OutstandingQty for one line. When no row matches it returns 0.0, which looks the
        /// same as a line with nothing outstanding.
        /// </summary>
        public static double GetBOrderLineOutstandingQty(string ItemCode, string BONumber)
        {
            double OutstandingQty = 0.0;
            Db.TryRead(
                "SELECT OutstandingQty FROM InventoryBackOrderLine WHERE PartNumber = @ItemCode AND BONumber = @BONumber",
                reader =>
                {
                    OutstandingQty = Convert.ToDouble(reader.GetValue(0).ToString());
                },
                Db.Text("@ItemCode", ItemCode),
                Db.Text("@BONumber", BONumber));
            return OutstandingQty;
        }

        /// <summary>
        /// Alias form of the OutstandingQty read.
        /// </summary>
        public static double GetBOrderLineOutstandingQtyAlias(string ItemCode, string BONumber)
        {
            double OutstandingQty = 0.0;
            Db.TryRead(
                "SELECT OutstandingQty FROM InventoryBackOrderLine WHERE AliasItemcode = @ItemCode AND BONumber = @BONumber",
                reader =>
                {
                    OutstandingQty = Convert.ToDouble(reader.GetValue(0).ToString());
                },
                Db.Text("@ItemCode", ItemCode),
                Db.Text("@BONumber", BONumber));
            return OutstandingQty;
        }

        /// <summary>
        /// Records a goods receipt against the line: GRVed becomes 1, GRVDate is stamped with
        /// GETDATE(), GRVNumber is stored, and ReceivedQty and OutstandingQty are replaced with the
        /// passed values. Because they are set rather than added, the caller supplies the new
        /// totals. For example, a line with 4 received that gets 2 more needs RecQty 6. Only the
        /// latest GRVNumber is kept.
        /// </summary>
        public static void UpdateInventoryBackOrderLineGRVed(
            string ItemCode, string BONumber, double RecQty, double OutQty, string GRVNumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET GRVed = 1, ReceivedQty = @RecQty, GRVDate = GETDATE(), GRVNumber = @GRVNumber, OutstandingQty = @OutQty where PartNumber = @ItemCode AND BONumber = @BONumber", new { RecQty, GRVNumber, OutQty, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET GRVed = 1, ReceivedQty = @RecQty, GRVDate = GETDATE(), GRVNumber = @GRVNumber, OutstandingQty = @OutQty where PartNumber = @ItemCode AND BONumber = @BONumber",
                    new SqlParameter("@RecQty", RecQty),
                    Db.Text("@GRVNumber", GRVNumber),
                    new SqlParameter("@OutQty", OutQty),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Alias form of the goods-receipt update, with the same overwrite of both quantities.
        /// </summary>
        public static void UpdateInventoryBackOrderLineGRVedAlias(
            string ItemCode, string BONumber, double RecQty, double OutQty, string GRVNumber,
            SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE InventoryBackOrderLine SET GRVed = 1, ReceivedQty = @RecQty, GRVDate = GETDATE(), GRVNumber = @GRVNumber, OutstandingQty = @OutQty where AliasItemcode = @ItemCode AND BONumber = @BONumber", new { RecQty, GRVNumber, OutQty, ItemCode, BONumber });
            }
            else
            {
                Db.TryExecute("UPDATE InventoryBackOrderLine SET GRVed = 1, ReceivedQty = @RecQty, GRVDate = GETDATE(), GRVNumber = @GRVNumber, OutstandingQty = @OutQty where AliasItemcode = @ItemCode AND BONumber = @BONumber",
                    new SqlParameter("@RecQty", RecQty),
                    Db.Text("@GRVNumber", GRVNumber),
                    new SqlParameter("@OutQty", OutQty),
                    Db.Text("@ItemCode", ItemCode),
                    Db.Text("@BONumber", BONumber));
            }
        }

        /// <summary>
        /// Adds BOQty to the back-ordered quantity on the customer's OrderLine and tags the line
        /// with BONumber. The addition happens in one statement, treating NULL as 0 through ISNULL:
        /// a stored 2 plus BOQty 3 gives 5. Without a connection, the statement runs on its own
        /// one and a SqlException reaches the caller.
        /// </summary>
        public static void UpdateOrderLineQty(
            string ItemCode, string BONumber, string OrderNumber, double BOQty,
            SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn, "UPDATE OrderLine SET BOQty = ISNULL(BOQty, 0) + @BOQty, BONumber = @BONumber WHERE PartNumber = @ItemCode AND OrderNumber = @OrderNumber",
                new { BOQty, BONumber, ItemCode, OrderNumber });
        }

        /// <summary>
        /// Alias form of the OrderLine back-order quantity update, matching on AliasItemcode.
        /// </summary>
        public static void UpdateOrderLineQtyAlias(
            string ItemCode, string BONumber, string OrderNumber, double BOQty,
            SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn, "UPDATE OrderLine SET BOQty = ISNULL(BOQty, 0) + @BOQty, BONumber = @BONumber WHERE AliasItemcode = @ItemCode AND OrderNumber = @OrderNumber",
                new { BOQty, BONumber, ItemCode, OrderNumber });
        }

        /// <summary>
        /// Adds an OrderLineBO row linking an order line to a back order. The INSERT has no column
        /// list, so the six values must follow the table's column order: order number, part number,
        /// quantity, back-order number, then two columns set to 0.
        /// </summary>
        public static void InsertPOrderLineBO(string OrderNumber, string PartNumber, double BOQty, string BONumber)
        {
            Db.TryExecute("INSERT INTO OrderLineBO VALUES (@OrderNumber,@PartNumber,@BOQty,@BONumber,0,0)",
                Db.Text("@OrderNumber", OrderNumber),
                Db.Text("@PartNumber", PartNumber),
                new SqlParameter("@BOQty", BOQty),
                Db.Text("@BONumber", BONumber));
        }

        /// <summary>
        /// Returns OrderHeader.Notes for the order. No row gives the starting empty string, and a
        /// NULL column also gives empty because DBNull.Value.ToString() is empty.
        /// UpdateOrderHeaderType uses this to decide whether to append.
        /// </summary>
        public static string GetOrderNotes(string OrderNumber)
        {
            string Notes = "";
            Db.TryRead(
                "SELECT Notes FROM OrderHeader WHERE OrderNumber = @OrderNumber",
                reader =>
                {
                    Notes = reader.GetValue(0).ToString();
                },
                Db.Text("@OrderNumber", OrderNumber));
            return Notes;
        }

        /// <summary>
        /// Sets the header's Type to 'BORDER' and appends Notes to any existing notes on a new
        /// line. Existing "A" and new "B" become "A", CR LF, "B"; empty or NULL notes are simply
        /// replaced by "B". The connection branch does this in SQL with CASE; the other reads
        /// through GetOrderNotes and joins the text here before writing.
        /// </summary>
        public static void UpdateOrderHeaderType(string OrderNumber, string Notes, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE OrderHeader SET [Type] = 'BORDER', Notes = CASE WHEN ISNULL(Notes, '') = '' THEN @Notes ELSE Notes + CHAR(13) + CHAR(10) + @Notes END WHERE OrderNumber = @OrderNumber",
                    new { Notes, OrderNumber });
            }
            else
            {
                try
                {
                    string connectionString = DbConfig.MainConnectionString;

                    try
                    {
                        using (var myCon = new SqlConnection(connectionString))
                        {
                            myCon.Open();
                            string query = "";
                            // GetOrderNotes opens its own connection, so this read and the update
                            // below are separate round trips.
                            string DBNotes = GetOrderNotes(OrderNumber);

                            // Both branches run the same UPDATE; only the text bound to @Notes
                            // differs.
                            if (DBNotes == "")
                            {
                                query = "UPDATE OrderHeader SET [Type] = 'BORDER', Notes = @Notes where OrderNumber = @OrderNumber";
                            }
                            else
                            {
                                Notes = DBNotes + "\r\n" + Notes;
                                query = "UPDATE OrderHeader SET [Type] = 'BORDER', Notes = @Notes where OrderNumber = @OrderNumber";
                            }

                            SqlCommand myCommand = new SqlCommand(query, myCon);
                            myCommand.CommandType = CommandType.Text;
                            myCommand.Parameters.Add(Db.Text("@Notes", Notes));
                            myCommand.Parameters.Add(Db.Text("@OrderNumber", OrderNumber));
                            myCommand.ExecuteNonQuery();
                            myCon.Close();
                        }
                    }
                    catch (SqlException)
                    {
                    }
                }
                catch (SqlException)
                {
                }
            }
        }

        #endregion

        #region Completed

        /// <summary>
        /// Decides whether a back order is finished by comparing total required with total invoiced
        /// across all its lines, then writes the result through UpdateInventoryBackOrderCompleted
        /// on a separate connection. Lines (required 5, invoiced 5) and (3, 1) sum to 8 against 6,
        /// so Completed is 0; once the second line reaches 3, it is 1. The test is on totals, not
        /// line by line, and uses exact double equality.
        /// </summary>
        public static void CheckBOCompleted(string BONumber)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using (var myCon = new SqlConnection(connectionString))
                {
                    myCon.Open();
                    SqlCommand myCommand = new SqlCommand("SELECT RequiredQty, InvoiceQty FROM InventoryBackOrderLine WHERE BONumber = @BONumber", myCon);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.Add(Db.Text("@BONumber", BONumber));
                    SqlDataReader reader = myCommand.ExecuteReader();
                    bool Completed = false;
                    double ReqQty = 0;
                    double InvQty = 0;
                    while (reader.Read())
                    {
                        // Every line of the back order is summed, whether or not it has been
                        // received or invoiced.
                        ReqQty = ReqQty + Convert.ToDouble(reader.GetValue(0));
                        InvQty = InvQty + Convert.ToDouble(reader.GetValue(1));
                    }
                    myCon.Close();
                    // A back order with no lines sums to 0 against 0 and is marked completed.
                    if (InvQty == ReqQty)
                    {
                        Completed = true;
                    }
                    else
                    {
                        Completed = false;
                    }
                    UpdateInventoryBackOrderCompleted(BONumber, Convert.ToInt32(Completed));
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Returns true when at least one line of the back order has received stock that is not yet
        /// invoiced. The query keeps lines whose InvoiceQty is below RequiredQty, and a line counts
        /// if GRVed is 1 and ReceivedQty is above 0, no more than RequiredQty, and above
        /// InvoiceQty. Required 10, received 6, invoiced 2 counts; received 6, invoiced 6 does not.
        /// No qualifying line, or a SqlException, gives false.
        /// </summary>
        public static bool CheckBOAllGRVed(string BONumber)
        {
            bool AllGRVed = false;
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using (var myCon = new SqlConnection(connectionString))
                {
                    myCon.Open();
                    SqlCommand myCommand = new SqlCommand("SELECT GRVed, RequiredQty, ReceivedQty, InvoiceQty FROM InventoryBackOrderLine WHERE BONumber = @BONumber AND InvoiceQty < RequiredQty", myCon);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.Add(Db.Text("@BONumber", BONumber));
                    SqlDataReader reader = myCommand.ExecuteReader();
                    // Only whether this count ends above zero affects the result.
                    int NotGRVed = 0;
                    while (reader.Read())
                    {
                        int GRVed = Convert.ToInt32(reader.GetValue(0));
                        double ReqQty = Convert.ToDouble(reader.GetValue(1));
                        double RecQty = Convert.ToDouble(reader.GetValue(2));
                        double InvQty = Convert.ToDouble(reader.GetValue(3));
                        if (GRVed == 1 && RecQty > 0 && RecQty <= ReqQty && InvQty < ReqQty && RecQty > InvQty)
                        {
                            NotGRVed = NotGRVed + 1;
                        }
                    }
                    myCon.Close();
                    if (NotGRVed > 0)
                    {
                        AllGRVed = true;
                    }
                    else
                    {
                        AllGRVed = false;
                    }
                }
            }
            catch (SqlException)
            {
            }

            return AllGRVed;
        }

        #endregion

        #region List

        /// <summary>
        /// Single-field row type returned by GetBONumbers.
        /// </summary>
        public class BOList
        {
            public string BONumber { get; set; }
        }

        /// <summary>
        /// Returns every back-order number in InventoryBackOrders, with no filter and no ordering
        /// clause, so the order is whatever the database returns. ToList runs the query before the
        /// data context is disposed; a deferred query enumerated after disposal would fail.
        /// </summary>
        public static List<BOList> GetBONumbers()
        {
            var Lists = new List<BOList>();

            using (var Con = new MelvinixDataContext())
            {
                Lists = (from T in Con.InventoryBackOrders
                         select new BOList
                         {
                             BONumber = T.BONumber
                         }).ToList();
            }

            return Lists;
        }

        #endregion
    }
}
