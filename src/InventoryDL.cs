/*
 * Reads and writes the stock tables of a SQL Server database. Per-warehouse quantities live in
 * InventoryWarehouse; item totals, costs and prices live in Inventory; serial and firearm
 * registration rows live in InventorySerialNumber; code lists, barcodes and the transaction logs
 * sit beside them. AddItemToWarehouse shows the usual order: change the warehouse line first, then
 * roll the totals up onto the Inventory row on the same connection. Methods that take an optional
 * SqlConnection use the caller's connection and never dispose it; otherwise they open and dispose
 * their own. Serial rows are classed by their stored ObjectType name and by FARegID, where a value
 * above 0 marks a registered firearm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace EldaRia
{
    //Class for all functions related to the Inventory tables

    public static partial class InventoryDL
    {
        /// <summary>
        /// One shared AuditTrail instance serves every method here. Each Log call is handed the
        /// connection in use, or null, so an audit entry for a change made on a caller's connection
        /// is written through that same connection.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();
        /// <summary>
        /// Used twice. PriceVsCostWarning warns when a selling price is more than the cost times
        /// this value. RoundSell uses it as the step when it rounds prices above 100 to one below a
        /// multiple of it.
        /// </summary>
        public const double PriceToCostLimit = 10.0;
        /// <summary>
        /// PriceVsCostWarning flags any selling price at or above this value before it compares the
        /// price with the cost.
        /// </summary>
        public const double PriceCap = 1000000.0;
        public const string UsedFirearmIntakeType = "USED FIREARM IN";
        /// <summary>
        /// Filter text for a serial row that is still in stock. A NULL ObjectType counts as blank
        /// and so passes, and a NULL Dispatched counts as 0. GetSerialNumbersInStock spells out the
        /// same condition inline, so a change to which names mean "gone" has to be made in both
        /// places. The names must stay equal to ObjectType member names, because those are stored
        /// through ToString().
        /// </summary>
        public const string SerialInStockWhere = "ISNULL(Objecttype, '') NOT IN ('INVOICE', 'DISPATCHED', 'CCVRETURN') AND ISNULL(Dispatched, 0) = 0";

        //Items sold often in the last year that were never received and have no stock: they look like a service.
        public const string LooksLikeServiceSql = "\r\n"
            + "SELECT i.PartNumber, i.Description, i.InventoryGroup, s.Sold AS SoldLastYear, ISNULL(i.OnHandQty, 0) AS OnHand\r\n"
            + "FROM dbo.Inventory i\r\nJOIN (SELECT l.PartNumber, SUM(l.Quantity) AS Sold\r\n"
            + "      FROM dbo.InvoiceLine l JOIN dbo.InvoiceHeader h ON h.InvoiceNumber = l.InvoiceNumber\r\n"
            + "      WHERE h.TransactionClosed = 1 AND ISNULL(h.Cancelled, 0) = 0 AND h.InvoiceDate >= DATEADD(year, -1, GETDATE()) AND l.Quantity > 0\r\n"
            + "      GROUP BY l.PartNumber) s ON s.PartNumber = i.PartNumber\r\n"
            + "WHERE ISNULL(i.NonStockItem, 0) = 0 AND ISNULL(i.LabourItem, 0) = 0 AND ISNULL(i.Serialised, 0) = 0 AND ISNULL(i.Deleted, 0) = 0\r\n"
            + "  AND s.Sold >= 5 AND ISNULL(i.OnHandQty, 0) <= 0\r\n"
            + "  AND NOT EXISTS (SELECT 1 FROM dbo.GRVLine g WHERE g.PartNumber = i.PartNumber)\r\n"
            + "  AND NOT EXISTS (SELECT 1 FROM dbo.InventoryAlias a WHERE a.Itemcode = i.PartNumber)";

        //Open, uncancelled purchase order lines that still have something undelivered.
        private const string OpenOrderLines = "FROM OrderLine ol JOIN OrderHeader oh ON oh.OrderNumber = ol.OrderNumber "
            + "WHERE oh.Cancelled = 0 AND oh.Closed = 0 AND ol.Quantity > ISNULL(ol.GRVQty, 0) ";

        //Works out the OnOrderQty of a part from its open order lines: opens the warehouse (and alias warehouse)
        //lines the open orders need, then sets OnOrderQty on the first warehouse line per warehouse, on the
        //Inventory row and on the aliases ordered as such.
        private const string RecalcOnOrderSql =
            "IF EXISTS (SELECT 1 FROM Inventory WHERE PartNumber = @PartNumber) BEGIN "
            + "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, OnOrderQty, LastReceivedCost, Location, Active, ConsOHQty) "
            + "SELECT @PartNumber, s.WH, 0, 0, 0, '', 1, 0 FROM (SELECT DISTINCT LTRIM(RTRIM(ol.Warehouse)) AS WH "
            + OpenOrderLines + "AND ol.PartNumber = @PartNumber "
            + "AND LTRIM(RTRIM(ISNULL(ol.Warehouse, ''))) NOT IN ('', '*')) s "
            + "WHERE NOT EXISTS (SELECT 1 FROM InventoryWarehouse x WHERE x.PartNumber = @PartNumber "
            + "AND LTRIM(RTRIM(x.WareHouse)) = s.WH); "
            + "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) "
            + "SELECT DISTINCT a.Alias, 0, 0, LTRIM(RTRIM(iw.WareHouse)) FROM InventoryAlias a "
            + "JOIN InventoryWarehouse iw ON iw.PartNumber = a.Itemcode "
            + "WHERE a.Itemcode = @PartNumber AND LEN(a.Alias) <= 50 "
            + "AND LTRIM(RTRIM(iw.WareHouse)) NOT IN ('', '*') "
            + "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse w WHERE w.Alias = a.Alias "
            + "AND LTRIM(RTRIM(w.WareHouse)) = LTRIM(RTRIM(iw.WareHouse))); "
            + "UPDATE w SET OnOrderQty = CASE WHEN w.ID = k.KeepID THEN ISNULL(o.Q, 0) ELSE 0 END "
            + "FROM InventoryWarehouse w CROSS APPLY (SELECT MIN(x.ID) AS KeepID FROM InventoryWarehouse x "
            + "WHERE x.PartNumber = w.PartNumber AND LTRIM(RTRIM(x.WareHouse)) = LTRIM(RTRIM(w.WareHouse))) k "
            + "OUTER APPLY (SELECT SUM(ol.Quantity - ISNULL(ol.GRVQty, 0)) AS Q " + OpenOrderLines
            + "AND ol.PartNumber = w.PartNumber AND LTRIM(RTRIM(ol.Warehouse)) = LTRIM(RTRIM(w.WareHouse))) o "
            + "WHERE w.PartNumber = @PartNumber AND ABS(ISNULL(w.OnOrderQty, 0) - "
            + "CASE WHEN w.ID = k.KeepID THEN ISNULL(o.Q, 0) ELSE 0 END) > 0.0001; "
            + "UPDATE i SET OnOrderQty = ISNULL(o.Q, 0), LastActionDate = GETDATE() FROM Inventory i "
            + "OUTER APPLY (SELECT SUM(ol.Quantity - ISNULL(ol.GRVQty, 0)) AS Q " + OpenOrderLines
            + "AND ol.PartNumber = i.PartNumber) o WHERE i.PartNumber = @PartNumber "
            + "AND ABS(ISNULL(i.OnOrderQty, 0) - ISNULL(o.Q, 0)) > 0.0001; "
            + "UPDATE a SET OnOrderQty = ISNULL(o.Q, 0) FROM InventoryAlias a "
            + "OUTER APPLY (SELECT SUM(ol.Quantity - ISNULL(ol.GRVQty, 0)) AS Q " + OpenOrderLines
            + "AND ol.IsAlias = 1 AND LTRIM(RTRIM(ol.AliasItemcode)) = a.Alias) o "
            + "WHERE a.Itemcode = @PartNumber AND ABS(ISNULL(a.OnOrderQty, 0) - ISNULL(o.Q, 0)) > 0.0001; END";

        //Trims the warehouse given as @WH into @W and, where it is on the WareHouse list, takes the list's spelling of it.
        internal const string CanonicalWarehouseSql =
            "DECLARE @W nvarchar(100) = LTRIM(RTRIM(ISNULL(@WH, N''))); "
            + "SELECT TOP 1 @W = LTRIM(RTRIM(WarehouseShortName)) FROM WareHouse WHERE LTRIM(RTRIM(WarehouseShortName)) = @W; ";

        //Adds stock to the item's first line in the warehouse @WH, or creates the InventoryWarehouse line (and the
        //alias warehouse lines) when the item has none there. @Location and @Cost are used only for a new line.
        private const string InventoryWHInsertSql =
            CanonicalWarehouseSql
            + "IF @W NOT IN (N'', N'*') BEGIN IF EXISTS (SELECT 1 FROM InventoryWarehouse WHERE PartNumber = @PNumber AND LTRIM(RTRIM(WareHouse)) = @W) "
            + "BEGIN IF @OnHandQty <> 0 OR @ConsOHQty <> 0 UPDATE InventoryWarehouse SET OnHandQty = ISNULL(OnHandQty, 0) + @OnHandQty, ConsOHQty = ISNULL(ConsOHQty, 0) + @ConsOHQty, DateOHUpdated = GETDATE() WHERE ID = (SELECT TOP 1 ID FROM InventoryWarehouse WHERE PartNumber = @PNumber AND LTRIM(RTRIM(WareHouse)) = @W ORDER BY ID) END "
            + "ELSE INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, OnOrderQty, LastReceivedCost, Location, Active, ConsOHQty) VALUES (@PNumber, @W, @OnHandQty, 0, @Cost, @Location, 1, @ConsOHQty); "
            + "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) SELECT a.Alias, 0, 0, @W FROM InventoryAlias a WHERE a.Itemcode = @PNumber AND LEN(a.Alias) <= 50 AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse w WHERE w.Alias = a.Alias AND LTRIM(RTRIM(w.WareHouse)) = @W); "
            + "END";

        /// <summary>
        /// Sets Inventory.OnHandQty to the sum of OnHandQty over all of the item's warehouse lines.
        /// For example, lines of 3, -1 and 5 give 7. An item with no lines, or only NULL
        /// quantities, sums to NULL and is written as 0. Returns what UpdateInventoryQtyOH returns:
        /// true only when an Inventory row was updated.
        /// </summary>
        public static bool UpdateInventoryQtyFromWarehouse(string partNumber, string reason, SqlConnection externalConn = null)
        {
            double totalQty = 0;
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                // Only when no connection is passed does the method open one and set ownsConn. The
                // finally block therefore disposes this connection and never the caller's.
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(
                    "SELECT SUM(OnHandQty) FROM InventoryWarehouse WHERE PartNumber = @code", Conn))
                {
                    cmd.Parameters.AddWithValue("@code", partNumber);

                    object result = cmd.ExecuteScalar();
                    // SUM over no rows still returns one row holding NULL, which ExecuteScalar
                    // hands back as DBNull.Value; the null test covers a result with no row at
                    // all. In both cases totalQty stays 0.
                    if (result != DBNull.Value && result != null)
                    {
                        totalQty = Convert.ToDouble(result);
                    }
                }

                // The same connection is passed on, so the read, the Inventory update and its
                // audit entry all run on one connection, the caller's when one was given.
                return UpdateInventoryQtyOH(partNumber, totalQty, reason, Conn);
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }
        /// <summary>
        /// Same roll-up as UpdateInventoryQtyFromWarehouse, but for the consignment column.
        /// Inventory.ConsOHQty becomes the sum of ConsOHQty over the item's warehouse lines, or 0
        /// when there are none, written through UpdateInventoryQtyOHCons.
        /// </summary>
        public static bool UpdateInventoryQtyFromWarehouseCons(string partNumber, string reason, SqlConnection externalConn = null)
        {
            double totalQty = 0;
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"SELECT SUM(ConsOHQty) 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @code", Conn))
                {
                    cmd.Parameters.AddWithValue("@code", partNumber);

                    object result = cmd.ExecuteScalar();
                    if (result != DBNull.Value && result != null)
                    {
                        totalQty = Convert.ToDouble(result);
                    }
                }

                return UpdateInventoryQtyOHCons(partNumber, totalQty, reason, Conn);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }

        //Recalcula OnOrderQty na linha de Inventory (agregado global, todos os armazéns)
        //a partir das linhas ainda não entregues nas encomendas (externalConn: mesma transação do caller).
        public static void RecalcOnOrder(string PartNumber, SqlConnection externalConn = null)
        {
            // Part numbers are compared trimmed, and a blank one returns before any SQL runs.
            // Example: open lines for warehouse "A " of 10 ordered with 4 received, and for "B" of
            // 5 with none received, give A 6, B 5 and Inventory.OnOrderQty 11. A figure already
            // within 0.0001 of its target is left untouched.
            string p = (PartNumber ?? "").Trim();
            if (p.Length == 0)
                return;
            // The batch does nothing unless an Inventory row exists. It opens a zero warehouse
            // line for each trimmed warehouse named on an open order line, skipping blank and "*",
            // and adds zero alias warehouse lines. Each warehouse's undelivered total goes onto
            // its lowest-ID line only, with 0 on any duplicates, so summing the lines never counts
            // an order twice. It then sets the Inventory and alias figures. OpenOrderLines ends in
            // a WHERE clause, so the extra AND conditions are appended after it.
            SharedConnection.Execute(externalConn, RecalcOnOrderSql, new { PartNumber = p });
        }

        //SETS THE ON ORDER QTY OF AN ITEM TO THE SUM OF ITS WAREHOUSE LINES
        public static void UpdateInventoryOOQtyFromWarehouse(string PartNumber, SqlConnection externalConn = null)
        {
            // Read and write run on the caller's connection, so both are inside its transaction.
            if (externalConn != null)
            {
                double newOOQty;
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ISNULL(SUM(OnOrderQty), 0) FROM InventoryWarehouse WHERE PartNumber = @PartNumber", externalConn))
                {
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber);
                    // ISNULL(SUM(...), 0) always returns one non-NULL value, so the conversion
                    // never meets DBNull, and an item with no warehouse lines gets 0.
                    newOOQty = System.Convert.ToDouble(cmd.ExecuteScalar());
                }
                UpdateInventoryOOQty(PartNumber, newOOQty, externalConn);
                return;
            }

            // Without a caller connection, the lines are read on a connection of this method's own
            // and summed in C#, skipping NULLs. This gives the same figure as the ISNULL(SUM)
            // above. If a SqlException is caught while reading, Inventory.OnOrderQty is not
            // written at all.
            try
            {
                double newOOQty = 0;
                using (System.Data.SqlClient.SqlConnection myConn = new System.Data.SqlClient.SqlConnection(DbConfig.MainConnectionString))
                {
                    using (System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand("SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = @PartNumber", myConn))
                    {
                        myCommand.Parameters.AddWithValue("@PartNumber", PartNumber);
                        myConn.Open();

                        using (System.Data.SqlClient.SqlDataReader reader = myCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (reader.IsDBNull(0) == false)
                                    newOOQty = newOOQty + System.Convert.ToDouble(reader.GetValue(0));
                            }
                        }
                    }
                }
                // The write opens another connection inside UpdateInventoryOOQty, so on this path
                // the read and the write are separate.
                UpdateInventoryOOQty(PartNumber, newOOQty, null);
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
        }

        //UPDATS THE ON HAND QTY OF AN ITEM IN THE INVENTORY. TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryQtyOH(string itemCode, double qty, string reason, SqlConnection externalConn = null)
        {
            // Writes an absolute OnHandQty onto the Inventory row, not a change, and stamps
            // LastActionDate. The audit entry records the new quantity and the reason and is
            // written only when a row matched; an unknown item code returns false with no log.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"UPDATE [Inventory] 
                       SET [OnHandQty] = @qty, 
                           LastActionDate = GETDATE() 
                       WHERE PartNumber = @code", Conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);

                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                    {
                        // Passing Conn writes the audit row through the same connection as the
                        // update.
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateOnHQty, itemCode,
                            AuditTrail.ObjectType.User, "", "", qty.ToString(), reason, Conn);
                        return true;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return false;
        }

        //UPDATES DEFAULT MARGIN
        public static void UpdateInventoryDefaultMargin(string ItemCode, double DefaultMargin)
        {
            // MarkUpPerc is the percentage that GetInventoryMinimumSelling and
            // GetInventoryNewSelling read back to build selling prices.
            Db.TryExecute("UPDATE [Inventory] SET MarkUpPerc = @DefaultMargin WHERE PartNumber = @ItemCode", new SqlParameter("@DefaultMargin", DefaultMargin), Db.Text("@ItemCode", ItemCode));
        }
        //UPDATES SELLING - NO LONGER USED
        public static void UpdateInventorySelling(string ItemCode, double SellingPrice)
        {
            // Writes the same price to both UnitPrice and WebPrice and sets SellingChanged to 1. A
            // SqlException is caught. The log call comes after the update inside the same try, so
            // a failed update writes no audit entry. A null ItemCode is sent as an empty code.
            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    using (SqlConnection myConn = new SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        SqlCommand myCommand = new SqlCommand("UPDATE [Inventory] SET UnitPrice = @SellingPrice, WebPrice = @SellingPrice, LastActionDate = GETDATE(), SellingChanged = 1 WHERE  PartNumber = @ItemCode", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.AddWithValue("@SellingPrice", SellingPrice);
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                    // The audit entry is tagged "FromGRV" and "GRV" and is written with a null
                    // connection, apart from the connection used for the update.
                    Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvChangeSelling, ItemCode, AuditTrail.ObjectType.User, "FromGRV", "", SellingPrice.ToString(), "GRV", null);
                }
                catch (SqlException ex)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }

        //UPDATS THE CONS ON HAND QTY OF AN ITEM IN THE INVENTORY. TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryQtyOHCons(string itemCode, double qty, string reason, SqlConnection externalConn = null)
        {
            // Consignment twin of UpdateInventoryQtyOH. It sets Inventory.ConsOHQty to an absolute
            // figure, logs it only when the item row exists, and returns whether it did.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"UPDATE [Inventory] 
                       SET [ConsOHQty] = @qty, 
                           LastActionDate = GETDATE() 
                       WHERE PartNumber = @code", Conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);

                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                    {
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateOnHQty, itemCode,
                            AuditTrail.ObjectType.User, "", "", qty.ToString(), reason, Conn);
                        return true;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return false;
        }

        //GETS THE ON HAND QTY OF AN ITEM FROM THE INVENTORY WAREHOUSE TABLE
        //TAKES IN AN EXTERNAL CONNECTION OR USES THE MAIN CONNECTION IF NOT PROVIDED
        public static double GetInventoryWHOHQty(string itemCode, string warehouse, SqlConnection externalConn = null)
        {
            // Reads one warehouse's OnHandQty for an item. The warehouse is passed through without
            // trimming, unlike in IsItemInInvWH. A missing line and a NULL quantity both give 0,
            // and SqlExceptions propagate.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;
            double qty = 0;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"SELECT OnHandQty 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse", Conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row is read. If an item has two lines for the warehouse,
                        // the first one the server returns decides the answer.
                        if (dr.Read())
                        {
                            qty = dr.IsDBNull(0) ? 0 : Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }

                return qty;
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }
        //GETS THE ON HAND QTY FOR AN ITEM FROM THE INVENTORY WAREHOUSE TABLE. CALLED BY POLI
        public static double GetInventoryWHOHQty(string ItemCode, string Warehouse, string strConnString)
        {
            // A call with only item and warehouse binds to the SqlConnection overload above,
            // because this overload has no default for its third parameter. Here the caller picks
            // the connection string. Every row is read and the last one wins; a SqlException is
            // caught, leaving 0 or the value read so far.
            double OHQty = 0;

            try
            {
                using (SqlConnection myConn = new SqlConnection(strConnString))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("SELECT OnHandQty from InventoryWarehouse where Partnumber = @ItemCode AND WareHouse = @Warehouse", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            OHQty = 0;
                        }
                        else
                        {
                            OHQty = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                    myConn.Close();
                }
            }
            catch (SqlException SQLError)
            {
            }
            return OHQty;
        }

        //GETS THE ON HAND QTY OF AN ITEM IN THE INVENTORY - USES THE DEFAULT CONNECTION
        public static double GetInventoryOHQty(string ItemCode)
        {
            // OHQty starts at 0, so a missing item and a NULL value both give 0.
            double OHQty = 0;
            Db.TryRead("SELECT OnHandQty from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) == DBNull.Value)
                {
                    OHQty = 0;
                }
                else
                {
                    OHQty = Convert.ToDouble(reader.GetValue(0));
                }
            }, Db.Text("@ItemCode", ItemCode));
            return OHQty;
        }
        //GETS THE CONS ON HAND QTY OF AN ITEM - AS PER INVENTORY TABLE - USES THE DEFAULT CONNECTION
        public static double GetInventoryOHQtyCons(string ItemCode)
        {
            // The item's total ConsOHQty. SerialCountWarnings adds it to GetInventoryOHQty to get
            // the full quantity on the Inventory row.
            double ConsQty = 0;

            Db.TryRead("SELECT ConsOHQty FROM Inventory WHERE Partnumber = @ItemCode", reader =>
            {
                ConsQty = reader.GetValue(0) == DBNull.Value ? 0 : Convert.ToDouble(reader.GetValue(0));
            }, Db.Text("@ItemCode", ItemCode));

            return ConsQty;
        }

        //GETS THE CONS ON HAND QTY OF AN ITEM FROM THE INVENTORY WAREHOUSE TABLE
        //TAKES IN AN EXTERNAL CONNECTION OR USES THE MAIN CONNECTION IF NOT PROVIDED
        public static double GetInventoryWHOHQtyCons(string itemCode, string warehouse, SqlConnection externalConn = null)
        {
            // Reads one warehouse's ConsOHQty on the caller's connection or one of its own. All
            // matching rows are read and the last one stays; no row gives 0, and SqlExceptions
            // propagate.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;
            double consQty = 0;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(
                    @"SELECT ConsOHQty 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse", Conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            consQty = reader.IsDBNull(0) ? 0 : reader.GetDouble(0);

                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return consQty;
        }
        //UPDATES THE ON ORDER QTY OF AN ITEM - FOR ADD STOCK - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void UpdateInventoryOOQty(string ItemCode, double ThisQty, SqlConnection externalConn = null)
        {
            // Sets an absolute Inventory.OnOrderQty and logs the figure with reason "Inventory".
            // With a caller connection, both the update and the log use it and any error
            // propagates.
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "UPDATE [Inventory] SET [OnOrderQty] = @ThisQty, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode",
                    new { ThisQty, ItemCode });
                Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvUpdateOnOrderQty, ItemCode, AuditTrail.ObjectType.User, "", "", ThisQty.ToString(), "Inventory", externalConn);
                return;
            }

            // Own-connection path. A SqlException from the update is caught, and because the log
            // follows the update inside the same try, a failed update is not logged. The log here
            // is written with a null connection.
            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    using (SqlConnection myConn = new SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        SqlCommand myCommand = new SqlCommand("UPDATE [Inventory] SET [OnOrderQty] = @ThisQty, LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.AddWithValue("@ThisQty", ThisQty);
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                    Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvUpdateOnOrderQty, ItemCode, AuditTrail.ObjectType.User, "", "", ThisQty.ToString(), "Inventory", null);
                }
                catch (SqlException ex)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }
        // UPDATES THE ON HAND QTY OF AN ITEM BY WAREHOUSE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryWarehouseQtyOH(string itemCode, double qty, string warehouse, string op, string reason, SqlConnection externalConn = null)
        {

            // Adds qty to one warehouse's OnHandQty, or takes it away when op is "-". Any op other
            // than "-" adds; none is rejected. The warehouse is matched as given, without
            // trimming. Returns true when a line changed, and creates no line when the item has
            // none there.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                //FIRST WE GET THE ON HAND QTY FOR THE ITEM PER WAREHOUSE
                double previousQty = GetInventoryWHOHQty(itemCode, warehouse, externalConn);

                //THEN WE UPDATE THE ON HAND QTY FOR THE ITEM PER WAREHOUSE
                using (SqlCommand cmd = new SqlCommand(@"UPDATE InventoryWarehouse
                       SET OnHandQty = OnHandQty + @Qty
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse", Conn))
                {
                    // Example: qty 2 with op "-" sends -2, so 5 on hand becomes 3. The audit entry
                    // shows the previous 5 and the change as "-2".
                    cmd.Parameters.AddWithValue("@Qty", (op == "-" ? -qty : qty));
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    // The previous quantity in the log was read through externalConn. With no
                    // caller connection, that read used a second connection opened just for it.
                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                    {
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateWHOnHandQty, itemCode,
                            AuditTrail.ObjectType.User, warehouse, previousQty.ToString(), op + qty.ToString(), reason, Conn);
                    }

                    return rows > 0;
                }
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }
        //UPDATES THE CONS ON HAND QTY OF AN ITEM BY WAREHOUSE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryWarehouseQtyOHCons(string itemCode, double qty, string warehouse, string addOrMinus, string reason, SqlConnection externalConn = null)
        {
            // The sign is written straight into the SQL text, so it is checked first. Anything but
            // "+" or "-" throws ArgumentException before a connection is opened.
            if (addOrMinus != "+" && addOrMinus != "-")
                throw new ArgumentException("addOrMinus must be + or -.", "addOrMinus");

            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                //GET THE CONS ON HAND QTY FOR THE ITEM PER WAREHOUSE
                double previousQty = GetInventoryWHOHQtyCons(itemCode, warehouse, Conn);

                //THEN WE UPDATE THE CONS ON HAND QTY FOR THE ITEM PER WAREHOUSE
                using (SqlCommand cmd = new SqlCommand(@"UPDATE [InventoryWarehouse] 
                        SET [ConsOHQty] = [ConsOHQty] " + addOrMinus + @" @qty, 
                            DateOHUpdated = GETDATE() 
                        WHERE PartNumber = @code AND WareHouse = @wh", Conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);
                    // Only the warehouse is trimmed; the item code is matched as given. Example:
                    // "+" with qty 1 on a line holding 2 leaves ConsOHQty at 3 and logs the
                    // previous 2 with the change "+1".
                    cmd.Parameters.AddWithValue("@wh", warehouse.Trim());

                    int rows = cmd.ExecuteNonQuery();
                    if (rows > 0)
                    {
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateWHOnHandQty, itemCode,
                            AuditTrail.ObjectType.User, warehouse, previousQty.ToString(), addOrMinus + qty.ToString(), reason, Conn);
                        return true;
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return false;
        }
        //UPDATES THE ON HAND QTY OF AN ITEM BY WAREHOUSE SETA - FROM MAINTENANCE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void UpdateInventoryWarehouseQtyOHSETA(string ItemCode, double ThisQty, string Warehouse, string Reason, SqlConnection externalConn = null)
        {
            // Absolute on-hand setter for one warehouse line, handed to SetWarehouseQty with the
            // consignment flag off.
            SetWarehouseQty(ItemCode, ThisQty, Warehouse, Reason, false, externalConn);
        }
        //UPDATES THE CONS ON HAND QTY OF AN ITEM BY WAREHOUSE SETA - FROM MAINTENANCE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void UpdateInventoryWarehouseQtyOHSETACons(string ItemCode, double ThisQty, string Warehouse, string Reason, SqlConnection externalConn = null)
        {
            // Absolute consignment setter for one warehouse line, handed to SetWarehouseQty with
            // the consignment flag on.
            SetWarehouseQty(ItemCode, ThisQty, Warehouse, Reason, true, externalConn);
        }

        //SHARED ENGINE FOR THE TWO ABSOLUTE SETTER METHODS - ON HAND (Inventory) OR CONS ON HAND
        private static void SetWarehouseQty(string ItemCode, double ThisQty, string Warehouse, string Reason, bool IsConsignment, SqlConnection externalConn)
        {
            // The flag picks both the column written and the audit action, so both setters share
            // one path: read the old value, overwrite it, then log old and new. DateOHUpdated is
            // stamped either way. When the item has no line in the warehouse, the update matches
            // nothing and no line is created, but the log is still written.
            string sql = IsConsignment
                ? "UPDATE [InventoryWarehouse] SET [ConsOHQty] = @Qty, DateOHUpdated = GETDATE() WHERE PartNumber = @ItemCode AND WareHouse = @Warehouse"
                : "UPDATE [InventoryWarehouse] SET [OnHandQty] = @Qty, DateOHUpdated = GETDATE() WHERE PartNumber = @ItemCode AND WareHouse = @Warehouse";
            AuditTrail.ActionType action = IsConsignment
                ? AuditTrail.ActionType.InvSetWHOnHandQtyCons
                : AuditTrail.ActionType.InvSetWHOnHandQty;

            //WITH AN EXTERNAL CONNECTION TO USE TRANSACTIONS - NO TRY/CATCH
            if (externalConn != null)
            {
                // The old value must be read before the update runs, or the log would show the new
                // figure twice. Both the read and the update use the caller's connection.
                double preVal = IsConsignment
                    ? GetInventoryWHOHQtyCons(ItemCode, Warehouse, externalConn)
                    : GetInventoryWHOHQty(ItemCode, Warehouse, externalConn);

                SharedConnection.Execute(externalConn, sql, new { Qty = ThisQty, ItemCode, Warehouse });
                Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, action,
                    ItemCode, AuditTrail.ObjectType.User, Warehouse, preVal.ToString(), ThisQty.ToString(), Reason, externalConn);
                return;
            }

            try
            {
                // Without a caller connection, the read, the update and the log each run
                // separately. A SqlException from any of them is caught and the method returns
                // quietly, skipping the steps after it.
                double preVal = IsConsignment
                    ? GetInventoryWHOHQtyCons(ItemCode, Warehouse, null)
                    : GetInventoryWHOHQty(ItemCode, Warehouse);

                SharedConnection.Execute(null, sql, new { Qty = ThisQty, ItemCode, Warehouse });
                Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, action,
                    ItemCode, AuditTrail.ObjectType.User, Warehouse, preVal.ToString(), ThisQty.ToString(), Reason, null);
            }
            catch (SqlException ex)
            {
            }
        }

        // UPDATES THE ON HAND QTY OF AN ITEM BY WAREHOUSE POLI - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryWarehouseQtyOHNewQty(string ItemCode, double ThisQty, string Warehouse, SqlConnection externalConn = null)
        {
            // Overwrites one warehouse's OnHandQty with ThisQty on the caller's connection or its
            // own, and logs old and new with reason "Inventory". Returns false with no log when
            // the item has no line in that warehouse; exceptions propagate.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                // CREATE CONNECTION ONLY IF NOT PROVIDED
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                // FIRST WE GET THE ON HAND QTY FOR THE ITEM PER WAREHOUSE
                double previousQty = GetInventoryWHOHQty(ItemCode, Warehouse, Conn);

                // THEN WE UPDATE THE ON HAND QTY FOR THE ITEM PER WAREHOUSE
                using (SqlCommand cmd = new SqlCommand(@"UPDATE [InventoryWarehouse] 
                       SET [OnHandQty] = @qty, 
                           DateOHUpdated = GETDATE() 
                       WHERE PartNumber = @code AND WareHouse = @warehouse", Conn))
                {
                    cmd.Parameters.AddWithValue("@qty", ThisQty);
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    cmd.Parameters.AddWithValue("@warehouse", Warehouse);

                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                    {
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvSetWHOnHandQty, ItemCode,
                            AuditTrail.ObjectType.User, Warehouse, previousQty.ToString(), ThisQty.ToString(), "Inventory", Conn);
                        return true;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return false;
        }
        // UPDATES THE CONS ON HAND QTY OF AN ITEM BY WAREHOUSE POLI - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static bool UpdateInventoryWarehouseQtyOHNewQtyCons(string ItemCode, double ThisQty, string Warehouse, SqlConnection externalConn = null)
        {
            // Writes ThisQty into ConsOHQty for one warehouse line, on the caller's connection or
            // its own. Returns false with no log when there is no such line; exceptions propagate.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                // CREATE CONNECTION ONLY IF NOT PROVIDED
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                // FIRST WE GET THE ON HAND QTY FOR THE ITEM PER WAREHOUSE
                double previousQty = GetInventoryWHOHQtyCons(ItemCode, Warehouse, Conn);

                // THEN WE UPDATE THE CONSIGNMENT ON HAND QTY FOR THE ITEM PER WAREHOUSE
                using (SqlCommand cmd = new SqlCommand(@"UPDATE [InventoryWarehouse] 
                       SET [ConsOHQty] = @qty, 
                           DateOHUpdated = GETDATE() 
                       WHERE PartNumber = @code AND WareHouse = @warehouse", Conn))
                {
                    cmd.Parameters.AddWithValue("@qty", ThisQty);
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    cmd.Parameters.AddWithValue("@warehouse", Warehouse);

                    int rows = cmd.ExecuteNonQuery();

                    if (rows > 0)
                    {
                        Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvSetWHOnHandQtyCons, ItemCode,
                            AuditTrail.ObjectType.User, Warehouse, previousQty.ToString(), ThisQty.ToString(), "Inventory", Conn);
                        return true;
                    }
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }

            return false;
        }

        //UPDATES THE ON ORDER QTY OF AN ITEM BY WAREHOUSE - FOR PO'S - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void UpdateInventoryWarehouseOOQty(string ItemCode, double ThisQty, string Warehouse, string AddOrMinus, SqlConnection externalConn = null)
        {
            // Adds ThisQty to, or takes it from, one warehouse line's OnOrderQty; nothing is
            // logged. With a caller connection, a bad sign throws and SQL errors propagate.
            if (externalConn != null)
            {
                // The sign is spliced into the SQL text, which is why only "+" and "-" get
                // through.
                if (AddOrMinus != "+" && AddOrMinus != "-") throw new ArgumentException("AddOrMinus must be + or -.", "AddOrMinus");
                SharedConnection.Execute(externalConn,
                    "UPDATE [InventoryWarehouse] SET [OnOrderQty] = [OnOrderQty] " + AddOrMinus + " @ThisQty WHERE PartNumber = @ItemCode AND WareHouse = @Warehouse",
                    new { ThisQty, ItemCode, Warehouse });
                return;
            }

            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    // Without a caller connection, a bad sign returns silently instead of
                    // throwing, and SQL errors are caught.
                    if (AddOrMinus != "+" && AddOrMinus != "-")
                        return;

                    using (SqlConnection myConn = new SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        SqlCommand myCommand = new SqlCommand("UPDATE [InventoryWarehouse] SET [OnOrderQty] = [OnOrderQty] " + AddOrMinus + " @ThisQty WHERE  PartNumber = @ItemCode AND WareHouse = @Warehouse", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.AddWithValue("@ThisQty", ThisQty);
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                }
                catch (SqlException SQLError)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //SETS THE ON ORDER QTY OF AN ITEM BY WAREHOUSE - FOR STOCK ONHAND CHECK
        public static void UpdateInventoryWarehouseOOQtySET(string ItemCode, double ThisQty, string Warehouse)
        {
            // Absolute counterpart of UpdateInventoryWarehouseOOQty for one line, matched on the
            // warehouse as given.
            Db.TryExecute("UPDATE [InventoryWarehouse] SET [OnOrderQty] = @ThisQty WHERE PartNumber = @ItemCode AND WareHouse = @Warehouse", new SqlParameter("@ThisQty", ThisQty), Db.Text("@ItemCode", ItemCode), Db.Text("@Warehouse", Warehouse));
        }
        public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Quantity, string AdjType, string Reason, SqlConnection externalConn = null)
        {
            // Shorter form that records "NA" as the transaction number.
            InsertInventoryTransaction(Warehouse, PartNumber, Quantity, AdjType, Reason, externalConn, "NA");
        }
        public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Quantity, string AdjType, string Reason, SqlConnection externalConn, string TransactionNumber)
        {
            // NULL AND "" ARE BOTH "NO ISSUE NUMBER" - NORMALISE TO "NA"
            if (string.IsNullOrEmpty(TransactionNumber))
                TransactionNumber = "NA";

            // Writes one InventoryTransaction row with the server time and the session user; it
            // changes no stock figure. Null and empty transaction numbers are both stored as "NA".
            SharedConnection.Execute(externalConn,
                "INSERT INTO InventoryTransaction (Warehouse, TransactionType, TransactionNumber, PartNumber, Quantity, Reason, [User], [Datetime]) " +
                "VALUES (@Warehouse, @AdjType, @TransactionNumber, @PartNumber, @Quantity, @Reason, @User, GETDATE())",
                new
                {
                    Warehouse,
                    AdjType,
                    TransactionNumber,
                    PartNumber,
                    Quantity,
                    Reason,
                    User = AppSession.UserName
                });
        }

        //WARNS ABOUT ITEMS THAT WOULD END WITH A MINUS STOCK. THE LINES TAKEN OUT, ITEM BY ITEM AND WAREHOUSE, ARE
        //WORKED OUT BY THE CALLER. WARNS ONCE PER ITEM AND WAREHOUSE, WITH A 0.0001 MARGIN FOR FLOAT ROUNDING.
        //ALIASES AND NON-STOCK ITEMS ARE SKIPPED.
        public static List<KeyValuePair<string, string>> ItemShortWarnings(IEnumerable<Tuple<string, string, double>> itemQtyOut, System.Collections.Generic.ISet<string> warned)
        {
            // Each input is an item, a warehouse and a quantity going out. The caller's warned set
            // is added to here, so a later call with the same set does not repeat a warning
            // already given for that item and warehouse.
            var warnings = new List<KeyValuePair<string, string>>();
            foreach (var line in itemQtyOut)
            {
                string item = (line.Item1 ?? "").Trim();
                string Warehouse = (line.Item2 ?? "").Trim();
                // Blank items, quantities of 0 or less, and item|warehouse keys already in the set
                // are skipped. The keys are built from the trimmed values.
                if (item.Length == 0 || line.Item3 <= 0 || warned.Contains(item + "|" + Warehouse))
                    continue;

                string Description = null;
                double InStock = 0;
                // Returns a row only for a stock item with no alias rows under it; otherwise
                // Description stays null and no warning follows. InStock is OnHandQty plus
                // ConsOHQty over the item's lines in the trimmed warehouse, or 0 when it has none
                // there.
                Db.TryRead("SELECT i.Description, ISNULL((SELECT SUM(ISNULL(w.OnHandQty, 0) + ISNULL(w.ConsOHQty, 0)) FROM InventoryWarehouse w WHERE w.PartNumber = i.PartNumber AND LTRIM(RTRIM(w.WareHouse)) = @WH), 0) FROM Inventory i WHERE i.PartNumber = @P AND ISNULL(i.NonStockItem, 0) = 0 AND NOT EXISTS (SELECT 1 FROM InventoryAlias a WHERE a.Itemcode = i.PartNumber)", r => { Description = Convert.ToString(r.GetValue(0)).Trim(); InStock = Convert.ToDouble(r.GetValue(1)); }, Db.Text("@P", item), Db.Text("@WH", Warehouse));

                // Example: 2 in stock with 3 going out gives 2 < 2.9999, so there is a warning. 3
                // in stock with 3 going out gives 3 < 2.9999, which is false, so there is none;
                // the margin keeps float noise from warning on an exact match.
                if (Description != null && InStock < line.Item3 - 0.0001)
                {
                    warned.Add(item + "|" + Warehouse);
                    warnings.Add(new KeyValuePair<string, string>(item, item + " " + Description + " shows " + InStock.ToString("0.##") + " in stock in " + Warehouse + ", and " + line.Item3.ToString("0.##") + " is being taken out, so its stock would go below 0. Check the item scanned, or have its stock counted."));
                }
            }
            return warnings;
        }

        //Makes sure an item has a stock line in a warehouse, so a transaction against that warehouse has a
        //balance to read and update.
        public static void EnsureInventoryWarehouse(string PartNumber, string Warehouse, SqlConnection externalConn)
        {
            // With quantity 0, the shared insert SQL skips its update when a line exists and
            // otherwise creates a zero line. Repeat calls therefore change no stock.
            InventoryWHInsert(PartNumber, Warehouse, 0, externalConn);
        }

        //UPDATES THE INVENTORY WAREHOUSE RECORD
        public static void AddItemToWarehouse(string PartNumber, string Warehouse, double OnHandQty, double ConsOHQty, double LastReceivedCost, string Location, string Reason, SqlConnection externalConn = null)
        {
            //The warehouse is trimmed and matched to the WareHouse list first (see CanonicalWarehouseSql).

            SharedConnection.Execute(externalConn, InventoryWHInsertSql,
                new { PNumber = PartNumber, WH = Warehouse ?? "", OnHandQty, ConsOHQty, Cost = LastReceivedCost, Location = (Location ?? "").Trim() });

            // The Inventory totals are recomputed only for a column that was changed, on the same
            // connection as the insert. A call with both quantities 0 leaves the Inventory row
            // alone.
            if (OnHandQty != 0)
            {
                UpdateInventoryQtyFromWarehouse(PartNumber, Reason, externalConn);
            }
            if (ConsOHQty != 0)
            {
                UpdateInventoryQtyFromWarehouseCons(PartNumber, Reason, externalConn);
            }
        }
        //ADDS AN ITEM TO A REQUIRED WAREHOUSE FOR INVENTORY MAINTENANCE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void InventoryWHInsert(string PNumber, string WH, double OnHandQty, SqlConnection externalConn = null)
        {
            // The batch trims WH and takes the WareHouse list's spelling when listed; otherwise
            // the SELECT assigns nothing and the trimmed text stays. A blank or "*" warehouse then
            // does nothing. If the item has a line there, a nonzero quantity is added to its
            // lowest-ID line only; otherwise a line is created. Each alias then gets a missing
            // zero alias line. Example: " A" with a line holding 4 and OnHandQty 2 leaves 6.
            SharedConnection.Execute(externalConn, InventoryWHInsertSql,
                new { PNumber, WH = WH ?? "", OnHandQty, ConsOHQty = 0.0, Cost = 0.0, Location = "" });
        }
        //PUT A STOCK LINE THROUGH A KNOWN CHANGE, SO THE LOG SAYS WHAT IT WAS BEFORE AND WHAT IT IS NOW.
        //THIS ONLY WRITES THE TRANSACTION: IT DOES NOT UPDATE THE STOCK ITSELF
        public static void InsertStockAdjustment(string warehouse, string partNumber,
            double qtyBefore, double qtyAfter, string transactionType, string transactionNumber, string reason,
            double unitCost = 0, string userName = null, SqlConnection externalConn = null)
        {
            // Logs a move from qtyBefore to qtyAfter. Quantity is the difference and QtyAfter the
            // end figure; for example, 7 to 4 stores -3 and 4. The selling price is stored as 0, a
            // blank transaction number as "NA", and the user falls back to the session user.
            SharedConnection.Execute(externalConn,
                "INSERT INTO InventoryTransaction (Warehouse, TransactionType, TransactionNumber, PartNumber, Quantity, QtyAfter, UnitCostPrice, UnitSellingPrice, Reason, [User], [DateTime]) " +
                "VALUES (@Warehouse, @TransactionType, @TransactionNumber, @PartNumber, @Quantity, @QtyAfter, @UnitCost, 0, @Reason, @User, GETDATE())",
                new { Warehouse = warehouse, TransactionType = transactionType,
                    TransactionNumber = string.IsNullOrEmpty(transactionNumber) ? "NA" : transactionNumber, PartNumber = partNumber,
                    Quantity = qtyAfter - qtyBefore, QtyAfter = qtyAfter, UnitCost = unitCost, Reason = reason,
                    User = userName ?? AppSession.UserName });
        }
        /// <summary>
        /// Each member's Description attribute holds the Inventory user field it stands for. The
        /// members' own values run 0 to 11 in declaration order and do not follow the field
        /// numbers: QtyBuyLast is 10 but names UserFieldN13. Code must therefore read the
        /// attribute, not cast the value.
        /// </summary>
        public enum CodeTypeFieldName
        {
            [System.ComponentModel.Description("UserFieldN1")]
            BudgetThis,

            [System.ComponentModel.Description("UserFieldN2")]
            PurchaseThis,

            [System.ComponentModel.Description("UserFieldN3")]
            ReceivedThis,

            [System.ComponentModel.Description("UserFieldN4")]
            BalanceThis,

            [System.ComponentModel.Description("UserFieldN5")]
            BudgetLast,

            [System.ComponentModel.Description("UserFieldN6")]
            PurchaseLast,

            [System.ComponentModel.Description("UserFieldN7")]
            ReceivedLast,

            [System.ComponentModel.Description("UserFieldN8")]
            BalanceLast,

            [System.ComponentModel.Description("UserFieldN9")]
            SalesLast,

            [System.ComponentModel.Description("UserFieldN10")]
            SalesThis,

            [System.ComponentModel.Description("UserFieldN13")]
            QtyBuyLast,

            [System.ComponentModel.Description("UserFieldN14")]
            QtySellLast,

            //Period value fields for UpdateInventoryWHValuesPeriod (InventoryDL.ItemAndSupplierFlags.cs)
            TransactionsInPeriod,
            GrossQty,
            GrossValue,
            CostOfSales,
            GrossSales
        }
        /// <summary>
        /// Serial rows store these names through ToString(), not the numbers. Renaming a member
        /// changes what is written and what the in-stock filters recognise, since they test
        /// 'INVOICE', 'DISPATCHED' and 'CCVRETURN'.
        /// </summary>
        public enum ObjectType
        {
            /// <summary>
            /// Numbering starts at 1, so default(ObjectType) is 0 and names no member; its
            /// ToString() is "0".
            /// </summary>
            INVOICE = 1,
            DISPATCHED,
            NONE,
            GRV,
            OPENINVOICE,
            CCVRETURN,
            IBT
        }

        //UPDATES THE INVSERIAL OBJECTYPE, OBJECT NUMBER AND TO DISPATCHED FROM INVOICING
        public static bool UpdateInvSerialNumObjectType(string invoiceNumber, InventoryDL.ObjectType objectType, string itemCode, string serialNumber, SqlConnection externalConn = null)
        {
            // Points every serial row with this item and serial at a document, firearm or not, and
            // sets its ObjectType text; the Dispatched flag is left alone. Returns whether any row
            // changed, and exceptions propagate.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"UPDATE InventorySerialNumber 
                       SET ObjectNumber = @invoice, 
                           ObjectType = @type 
                       WHERE PartNumber = @itemCode AND SerialNumber = @serial", Conn))
                {
                    cmd.Parameters.AddWithValue("@invoice", invoiceNumber);
                    cmd.Parameters.AddWithValue("@type", objectType.ToString());
                    cmd.Parameters.AddWithValue("@itemCode", itemCode);
                    cmd.Parameters.AddWithValue("@serial", serialNumber);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }
        //UPDATES THE INVSERIAL OBJECTYPE, OBJECT NUMBER AND TO DISPATCHED FROM INVOICING WITH FAREGID
        public static bool UpdateInvSerialNumObjectTypeFA(string invoiceNumber, InventoryDL.ObjectType objectType, int faRegId, SqlConnection externalConn = null)
        {
            if (faRegId <= 0)
                return false;   // no-op: not a registered firearm

            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                // Every row with this FARegID changes, whatever its item or serial.
                using (SqlCommand cmd = new SqlCommand(@"UPDATE InventorySerialNumber 
                       SET ObjectNumber = @invoice, 
                           ObjectType = @type 
                       WHERE FARegID = @id", Conn))
                {
                    cmd.Parameters.AddWithValue("@invoice", invoiceNumber);
                    cmd.Parameters.AddWithValue("@type", objectType.ToString());
                    cmd.Parameters.AddWithValue("@id", faRegId);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            finally
            {
                if (ownsConn && Conn != null)
                {
                    Conn.Dispose();
                }
            }
        }

        //A NON-FIREARM SERIAL (FARegID <= 0): SETS ITS OBJECT NUMBER, OBJECT TYPE AND DISPATCHED FLAG.
        //THE FIREARM CALLS ARE FARegID-GUARDED, SO THEY DO NOT TOUCH THESE ROWS.
        public static bool UpdateNonFirearmSerialDispatch(string objectNumber, InventoryDL.ObjectType objectType,
            bool dispatched, string itemCode, string serialNumber, SqlConnection externalConn = null)
        {
            // A true dispatched flag stamps DispDate with the server time and a false one clears
            // it to NULL, so the flag and the date always change together. The FARegID test treats
            // NULL as 0 and keeps firearm rows out.
            SqlConnection Conn = externalConn;
            bool ownsConn = false;

            try
            {
                if (Conn == null)
                {
                    Conn = new SqlConnection(DbConfig.MainConnectionString);
                    Conn.Open();
                    ownsConn = true;
                }

                using (SqlCommand cmd = new SqlCommand(@"UPDATE InventorySerialNumber
                       SET ObjectNumber = @number,
                           ObjectType = @type,
                           Dispatched = @dispatched,
                           DispDate = CASE WHEN @dispatched = 1 THEN GETDATE() ELSE NULL END
                       WHERE PartNumber = @itemCode AND SerialNumber = @serial AND ISNULL(FARegID, 0) <= 0", Conn))
                {
                    cmd.Parameters.AddWithValue("@number", objectNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@type", objectType.ToString());
                    cmd.Parameters.AddWithValue("@dispatched", dispatched);
                    cmd.Parameters.AddWithValue("@itemCode", itemCode);
                    cmd.Parameters.AddWithValue("@serial", serialNumber);

                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                if (ownsConn && Conn != null)
                    Conn.Dispose();
            }
        }
        //UPDATES THE INVENTORY LAST SELLING DATE - TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS
        public static void UpdateInventoryLastSellingDate(string ItemCode, DateTime SellDate, SqlConnection externalConn = null)
        {
            // Both dates are set to the server's current time.
            SharedConnection.Execute(externalConn, "UPDATE Inventory SET LastSellingDate = GETDATE(), LastActionDate = GETDATE() WHERE PartNumber = @PartNumber", new { PartNumber = ItemCode });
        }

        //UPDATES THE INVENTORY - NO EXTERNAL CONNECTION - NO LONGER USED
        public static void UpdateInventoryLastSellingDate(string ItemCode, DateTime SellDate, string strConnString)
        {
            // Opens a connection from the given string. SQL errors are caught, and the update then
            // simply does not happen.
            try
            {
                using (SqlConnection myConn = new SqlConnection(strConnString))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE Inventory SET LastSellingDate = GETDATE(), LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY LAST ACTION DATE OF AN ITEM IN THE INVENTORY
        public static void UpdateInventoryLastActionDate(string ItemCode)
        {
            Db.TryExecute("UPDATE Inventory SET LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", Db.Text("@ItemCode", ItemCode));
        }
        //GETS THE INVENTORY TYPE OF AN ITEM IN THE INVENTORY - NO LONGER USED
        public static string GetInventoryItemType(string ItemCode)
        {
            // DBNull's ToString() is empty, so a NULL type gives "", the same as a missing item.
            string Type = "";
            Db.TryRead("SELECT InventoryType from Inventory where Partnumber = @ItemCode", reader =>
            {
                Type = reader.GetValue(0).ToString();
            }, Db.Text("@ItemCode", ItemCode));
            return Type;
        }
        //GETS THE INVENTORY GROUP OF AN ITEM IN THE INVENTORY
        public static string GetInventoryItemGroup(string ItemCode)
        {
            string Group = "";
            Db.TryRead("SELECT InventoryGroup from Inventory where Partnumber = @ItemCode", reader =>
            {
                // A NULL group gives "" through ToString(), the same as a missing item.
                Group = reader.GetValue(0).ToString();
            }, Db.Text("@ItemCode", ItemCode));
            return Group;
        }
        //GETS THE INVENTORY BOM STATUS OF AN ITEM IN THE INVENTORY
        public static bool GetInventoryBOM(string ItemCode)
        {
            // A NULL BOM and a missing item both leave false.
            bool BOM = false;
            Db.TryRead("SELECT BOM from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) != DBNull.Value)
                {
                    BOM = Convert.ToBoolean(reader.GetValue(0));
                }
            }, Db.Text("@ItemCode", ItemCode));
            return BOM;
        }

        //Is this item a service/labour line (not stock). Takes the connection the caller is inside, if any.
        public static bool GetInventoryNonStock(string itemCode, SqlConnection existingConn = null)
        {
            // Unlike the Db-based reads, this one can run on the caller's connection, and only a
            // connection it opened is closed. A NULL flag or a missing item gives false, and SQL
            // errors propagate.
            bool nonStock = false;
            bool closeConn = false;
            SqlConnection conn = existingConn;
            try
            {
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    closeConn = true;
                }
                using (var cmd = new SqlCommand("SELECT NonStockItem FROM Inventory WHERE Partnumber = @ItemCode", conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.Read() && dr[0] != DBNull.Value)
                            nonStock = Convert.ToBoolean(dr[0]);
                    }
                }
                return nonStock;
            }
            finally
            {
                if (closeConn && conn != null) conn.Close();
            }
        }
        //GETS THE INVENTORY COST OF AN ITEM IN THE INVENTORY
        public static double GetInventoryStandardCost(string ItemCode)
        {
            // A NULL cost and a missing item both give 0.
            double StandardCost = 0;
            Db.TryRead("SELECT StandardCost from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) != DBNull.Value)
                {
                    StandardCost = Convert.ToDouble(reader.GetValue(0));
                }
            }, Db.Text("@ItemCode", ItemCode));
            return StandardCost;
        }
        //GETS THE UNIT PRICE OF AN ITEM IN THE INVENTORY
        public static double GetInventoryCurrentUnitPrice(string ItemCode)
        {
            // A NULL price and a missing item both give 0.
            double UnitPrice = 0;
            Db.TryRead("SELECT UnitPrice from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) != DBNull.Value)
                {
                    UnitPrice = Convert.ToDouble(reader.GetValue(0));
                }
            }, Db.Text("@ItemCode", ItemCode));
            return UnitPrice;
        }
        //GETS THE SPECIAL PRICE OF AN ITEM IN THE INVENTORY
        public static double GetInventoryCurrentSpecialPrice(string ItemCode)
        {
            // Reads SpecialPrice; a NULL value and a missing item both give 0.
            double UnitPrice = 0;
            Db.TryRead("SELECT SpecialPrice from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) != DBNull.Value)
                {
                    UnitPrice = Convert.ToDouble(reader.GetValue(0));
                }
            }, Db.Text("@ItemCode", ItemCode));
            return UnitPrice;
        }
        //GETS THE INVENTORY MINIMUM SELLING PRICE OF AN ITEM IN THE INVENTORY
        public static double GetInventoryMinimumSelling(string ItemCode)
        {
            // Both start at 1 rather than 0, so a missing item or a NULL column still yields a
            // price. With no row and 15% VAT, 1 × (1/300 + 1) × 1.15 is about 1.15, which rounds
            // to 1.
            double StandardCost = 1;
            double MarkUpPerc = 1;
            Db.TryRead("SELECT StandardCost, MarkUpPerc from Inventory where Partnumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) != DBNull.Value)
                {
                    StandardCost = Convert.ToDouble(reader.GetValue(0));
                }
                if (reader.GetValue(1) != DBNull.Value)
                {
                    MarkUpPerc = Convert.ToDouble(reader.GetValue(1));
                }
            }, Db.Text("@ItemCode", ItemCode));
            double vatPerc = Parameters.GetVAT();
            // Only a third of the mark-up is applied. Example: cost 300, mark-up 45% and VAT 15%
            // give 300 × 1.15 × 1.15 = 396.75, which RoundSell turns into 399.
            return RoundSell(((StandardCost * ((MarkUpPerc / 3 / 100) + 1)) * ((vatPerc / 100) + 1)));
        }

        //GETS THE NEW SELLING PRICE OF AN ITEM IN THE INVENTORY. PURELY FOR INDUSTRY STANDARD APPLICATIONS E.G. COUNTS IN 9, ETC
        //USES THE LAST RECEIVED COST AS THE BASE TO MARKUP - THIS PROVIDES CONSISTANCY
        //WHEREAS SUBSEQUENT IMPORTS FROM A DIFFERENT EXCHANGE USED TO SKEW THE COST AND FINAL SELLING PRICE = SCREWED MARGINS
        public static double GetInventoryNewSelling(string ItemCode)
        {
            // Starts from LastReceivedCost, not StandardCost, and uses the item's own mark-up and
            // the rate of its TaxType from the session's tax list.
            var TaxTypes = new List<TaxType>();
            TaxTypes = AppSession.TaxTypes;

            bool RetailPriceInclusive = FinancialDLLinq.GetRetailPriceInclusive();
            double NewSelling = 0;
            // Cost and mark-up default to 1 and the tax type to "VAT". A missing item or NULL
            // columns still produce a price.
            double StandardCost = 1;
            double MarkUpPerc = 1;
            string TaxType = "VAT";

            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("SELECT LastReceivedCost, MarkUpPerc, TaxType from Inventory where Partnumber = @ItemCode", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();
                    // Every row is read and the last one's non-NULL values stay.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) != DBNull.Value)
                        {
                            StandardCost = Convert.ToDouble(dr.GetValue(0));
                        }
                        if (dr.GetValue(1) != DBNull.Value)
                        {
                            MarkUpPerc = Convert.ToDouble(dr.GetValue(1));
                        }
                        if (dr.GetValue(2) != DBNull.Value)
                        {
                            TaxType = dr.GetValue(2).ToString();
                        }
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            finally
            {
                // This runs in finally, so it runs even after a caught SqlException. Single()
                // needs exactly one session tax type with this name; none or several throw
                // InvalidOperationException out of the method.
                double TransactionTaxRateType = Convert.ToDouble(TaxTypes.Where(x => x.TType == TaxType).Select(x => x.Percentage).Single());

                // Example: cost 100 with mark-up 40% gives 140, rounded to 139. With inclusive
                // prices and a 15% rate it gives 161, rounded to 159.
                if (!RetailPriceInclusive)
                {
                    NewSelling = (StandardCost * ((MarkUpPerc / 100) + 1));
                }
                else
                {
                    NewSelling = (StandardCost * ((MarkUpPerc / 100) + 1) * ((TransactionTaxRateType / 100) + 1));
                }

                NewSelling = RoundSell(NewSelling);

            }

            return NewSelling;

        }
        /// <summary>
        /// Prices up to 100 go to the nearest whole number, with halves rounded up. Prices above
        /// 100 go to the nearest multiple of PriceToCostLimit, minus 1.
        /// </summary>
        public static double RoundSell(double price)
        {
            decimal decimalPrice = (decimal)price;
            decimal r = 1;
            double sell = 0;

            // Decimal maths keeps float error out of the remainder. Example: 45.5 has remainder
            // 0.5, which is not below 0.5, so it becomes 45 + 1 = 46; 45.49 becomes 45.
            if (price <= 100)
            {
                sell = (double)(
                            decimalPrice -
                            decimalPrice % r +
                            (decimalPrice % r < r / 2 ? 0 : r)
                        );
            }
            else
            {
                // Math.Round sends halves to the even number. Examples: 234 → 23.4 → 23 → 229; 235
                // → 23.5 → 24 → 239; 225 → 22.5 → 22 → 219.
                sell = Math.Round(price / PriceToCostLimit) * PriceToCostLimit - 1;
            }

            return sell;
        }

        //IS THE ITEM CODE PASSED A SERIAL ITEM?
        public static bool IsSerialInvItem(string ItemCode)
        {
            // GetBoolean reads the column as a bit with no conversion; a missing item gives false.
            bool IsSerialItem = false;
            Db.TryRead("SELECT Serialised FROM Inventory WHERE PartNumber = @ItemCode", reader =>
            {
                IsSerialItem = reader.GetBoolean(0);
            }, Db.Text("@ItemCode", ItemCode));
            return IsSerialItem;
        }
        //THIS DOES A SIMPLE INSERT INTO INVENTORY SERIAL NUMBER TABLE ONLY TO BE USED FOR SERIAL / NON FIREARM ITEMS
        public static void InventorySerialNumberInsert(string ItemCode, string Warehouse, string OrderNumber,
            string GRVNumber, string SerialNumber, string AltSerialNumber, double Cost)
        {
            // The row starts as a received, undispatched GRV row with FARegID 0. It therefore
            // counts as in stock for GetSerialNumbersInStock and as a non-firearm row for the
            // FARegID-guarded methods.
            Db.TryExecute("INSERT INTO InventorySerialNumber (PartNumber, Warehouse, OrderNumber,Objectnumber, GRVNumber, SerialNumber, AlternateSerialNumber,TransactionClosed, ObjectType, ObjectReceived, Dispatched, TransStore, CostPrice, SellingPrice, FARegID, FADescription) VALUES (@ItemCode, @Warehouse, @OrderNumber,'', @GRVNumber, @SerialNumber, @AltSerialNumber, 0,'GRV',GETDATE(),0,0, @Cost,0,0,'NA')", Db.Text("@ItemCode", ItemCode), Db.Text("@Warehouse", Warehouse), Db.Text("@OrderNumber", OrderNumber), Db.Text("@GRVNumber", GRVNumber), Db.Text("@SerialNumber", SerialNumber), Db.Text("@AltSerialNumber", AltSerialNumber), new SqlParameter("@Cost", Cost));
        }
        //UPDATES THE INVENTORY SERIAL NUMBERS TO NEW WAREHOUSE - NO LONGER USED
        public static void UpdateInvSerialNumWH(string SerialNumber, string Warehouse)
        {
            // Moves every row carrying this serial, across all items.
            Db.TryExecute("UPDATE InventorySerialNumber SET Warehouse = @Warehouse WHERE SerialNumber = @SerialNumber", Db.Text("@Warehouse", Warehouse), Db.Text("@SerialNumber", SerialNumber));
        }
        //UPDATES THE INVENTORY SERIAL NUMBERS TO NEW WAREHOUSE FROM A SELECTED WAREHOUSE - USED BY STOCK ADJUSTMENT
        public static void UpdateInvSerialNumWHFromWH(string Warehouse, string OldWarehouse, string ItemCode)
        {
            // Moves all of the item's serial rows in the old warehouse, whatever their status,
            // including rows already invoiced or dispatched.
            Db.TryExecute("UPDATE InventorySerialNumber SET Warehouse = @Warehouse WHERE Warehouse = @OldWarehouse AND PartNumber =@ItemCode", Db.Text("@Warehouse", Warehouse), Db.Text("@OldWarehouse", OldWarehouse), Db.Text("@ItemCode", ItemCode));
        }
        //CHECKS IF AN ITEM IS IN A WAREHOUSE
        public static bool IsItemInInvWH(string ItemCode, string WH)
        {
            bool IsIn = false;
            // Both sides are trimmed, so "A " matches "A", and any row at all makes the result
            // true.
            Db.TryRead("SELECT TOP 1 1 FROM InventoryWarehouse WHERE PartNumber = @ItemCode AND LTRIM(RTRIM(WareHouse)) = @WH", r => { IsIn = true; }, Db.Text("@ItemCode", (ItemCode ?? "").Trim()), Db.Text("@WH", (WH ?? "").Trim()));
            return IsIn;
        }
        //UPDATES THE INVENTORY INVENTORY GROUP - NO LONGER USED - VARIABLES DONE POORLY!
        public static void UpdateInventoryGroup(string ItemCode, string Group)
        {
            Db.TryExecute("UPDATE [Inventory] SET [InventoryGroup] = @Group, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", Db.Text("@Group", Group), Db.Text("@ItemCode", ItemCode));
        }
        //UPDATES THE INVENTORY INVENTORY TYPE - NO LONGER USED - VARIABLES DONE POORLY!
        public static void UpdateInventoryType(string ItemCode, string Type)
        {
            Db.TryExecute("UPDATE [Inventory] SET [InventoryType] = @Type, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", Db.Text("@Type", Type), Db.Text("@ItemCode", ItemCode));
        }
        //UPDATES THE INVENTORY INVENTORY CATEGORY/BRAND - NO LONGER USED - VARIABLES DONE POORLY!
        public static void UpdateInventoryBrand(string ItemCode, string Brand)
        {
            Db.TryExecute("UPDATE [Inventory] SET [InventoryCategory] = @Brand, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", Db.Text("@Brand", Brand), Db.Text("@ItemCode", ItemCode));
        }
        //UPDATES THE INVENTORY SUPPLIER
        public static void UpdateInventorySupplier(string ItemCode, string SupplierName, SqlConnection externalConn = null)
        {
            // With a caller connection, the update runs on it; otherwise it goes through
            // Db.TryExecute. LastActionDate is not touched.
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE [Inventory] SET [Supplier] = @SupplierName WHERE PartNumber = @ItemCode", new { SupplierName, ItemCode });
            }
            else
            {
                Db.TryExecute("UPDATE [Inventory] SET [Supplier] = @SupplierName WHERE PartNumber = @ItemCode", Db.Text("@SupplierName", SupplierName), Db.Text("@ItemCode", ItemCode));
            }
        }

        //SETS THE ITEM AS NOT DISCONTINUED
        public static void UpdateInventoryDiscontinued(string ItemCode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                // Clears the Discontinued flag by passing 0 to the int overload.
                UpdateInventoryDiscontinued(ItemCode, 0, externalConn);
            }
            else
            {
                UpdateInventoryDiscontinued(ItemCode, 0);
            }

        }

        //UPDATES THE INVENTORY SERIAL NUMBERS TO NEW GRVCOST
        public static void UpdateInvSerialNumCostDate(string OrderNumber, string GRVNumber, string Warehouse, string ItemCode, double Cost, DateTime ThisDate, SqlConnection externalConn = null)
        {
            // Updates every serial row received on this order, GRV, warehouse and item at once,
            // setting the given cost and received date.
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "UPDATE InventorySerialNumber SET CostPrice = @Cost, ObjectReceived = @ThisDate WHERE OrderNumber = @OrderNumber AND GRVNumber = @GRVNumber AND Warehouse = @Warehouse AND PartNumber = @ItemCode",
                    new { Cost, ThisDate, OrderNumber, GRVNumber, Warehouse, ItemCode });
                return;
            }

            // Own-connection path: null keys are sent as empty text, and SQL errors are caught.
            string connectionstring = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE InventorySerialNumber SET CostPrice = @Cost , ObjectReceived = @ThisDate WHERE OrderNumber = @OrderNumber AND GRVNumber = @GRVNumber AND Warehouse = @Warehouse AND PartNumber = @ItemCode", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Cost", Cost);
                    myCommand.Parameters.AddWithValue("@ThisDate", ThisDate);
                    myCommand.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    myCommand.Parameters.AddWithValue("@GRVNumber", GRVNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY SERIAL NUMBERS FARegID
        public static void UpdateInvSerialNumFARegID(string SerialNumber, int FARegID, string RegNum)
        {
            // Links a firearm registration to the serial row that has both this serial and this
            // registration number as its alternate serial.
            Db.TryExecute("UPDATE InventorySerialNumber SET FARegID = @FARegID WHERE SerialNumber = @SerialNumber AND AlternateSerialNumber = @RegNum", new SqlParameter("@FARegID", FARegID), Db.Text("@SerialNumber", SerialNumber), Db.Text("@RegNum", RegNum));
        }

        //UPDATES THE LAST RECEIVED DATE, COST AND STANDARD COST OF THIS ITEM FROM A GRV
        //TAKES IN EXTERNAL CONNECTION TO USE TRANSACTIONS - i.e. IMPORTS
        public static void UpdateInventorySCLastRC(string ItemCode, double Cost, System.Data.SqlClient.SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                // The averaging switch is read from the first Parameters row on the caller's
                // connection. A NULL value or a missing row means averaging is off.
                bool averageCost;
                using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT TOP 1 UserFieldB8 FROM Parameters", externalConn))
                {
                    object result = cmd.ExecuteScalar();
                    averageCost = result != null && result != DBNull.Value && Convert.ToBoolean(result);
                }
                // With averaging on, StandardCost becomes the weighted cost from InventoryDLLINQ;
                // otherwise it equals the GRV cost. LastReceivedCost always takes the GRV cost.
                double StandardCost = averageCost
                    ? InventoryDLLINQ.GetItemWeightedCost(ItemCode.Trim().ToUpper(), externalConn)
                    : Cost;
                // The part number is trimmed and upper-cased for both the cost lookup and the
                // update. A null ItemCode throws NullReferenceException at Trim.
                SharedConnection.Execute(externalConn,
                    "UPDATE [Inventory] SET StandardCost = @AvgCost, LastReceivedCost = @Cost, LastReceivedDate = GETDATE(), LastActionDate = GETDATE() WHERE PartNumber = @PartNumber",
                    new { AvgCost = StandardCost, Cost, PartNumber = ItemCode.Trim().ToUpper() });
                return;
            }

            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    // Own-connection path: the switch comes from Parameters.EnableAverageCost()
                    // instead. A NullReferenceException from a null code is not a SqlException, so
                    // it escapes both catches.
                    double StandardCost = Cost;
                    if (Parameters.EnableAverageCost() == true)
                    {
                        StandardCost = InventoryDLLINQ.GetItemWeightedCost(ItemCode.Trim().ToUpper());
                    }

                    using (System.Data.SqlClient.SqlConnection myConn = new System.Data.SqlClient.SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand("UPDATE [Inventory] SET StandardCost = @StandardCost, LastReceivedCost = @Cost, LastReceivedDate = GETDATE(), LastActionDate = GETDATE() WHERE  PartNumber = @PartNumber", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.AddWithValue("@StandardCost", StandardCost);
                        myCommand.Parameters.AddWithValue("@Cost", Cost);
                        myCommand.Parameters.AddWithValue("@PartNumber", ItemCode.Trim().ToUpper());
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
            }
        }

        //UPDATES THE INVENTORY INVENTORY FOR DELETES
        public static void UpdateInventoryDiscontinued(string ItemCode, int IsDiscontinue, SqlConnection externalConn = null)
        {
            // Sets Discontinued to the given value and stamps LastActionDate.
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "UPDATE [Inventory] SET [Discontinued] = @IsDiscontinue, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode",
                    new { IsDiscontinue, ItemCode });
                return;
            }

            Db.TryExecute("UPDATE [Inventory] SET [Discontinued] = @IsDiscontinue, LastActionDate = GETDATE() WHERE PartNumber = @ItemCode", new SqlParameter("@IsDiscontinue", IsDiscontinue), Db.Text("@ItemCode", ItemCode));
        }
        //INVENTORY CODE SETUP DELETES
        public static void DeleteAllCodeLinksGT()
        {
            // Empties the whole group-to-type link table.
            Db.TryExecute("DELETE FROM CodeLinksGT");
        }
        public static void DeleteCodeLinksGT(string CodeText)
        {
            Db.TryExecute("DELETE FROM CodeLinksGT WHERE InventoryGroup = @CodeText", Db.Text("@CodeText", CodeText));
        }
        public static void DeleteCodeLinksGTTypes(string CodeText)
        {
            Db.TryExecute("DELETE FROM CodeLinksGT WHERE InventoryType = @CodeText", Db.Text("@CodeText", CodeText));
        }
        public static void DeleteAllCodeLinksTB()
        {
            // Empties the whole brand-to-type link table.
            Db.TryExecute("DELETE FROM CodeLinksTB");
        }
        public static void DeleteCodeLinksTB(string CodeText)
        {
            Db.TryExecute("DELETE FROM CodeLinksTB WHERE InventoryBrand = @CodeText", Db.Text("@CodeText", CodeText));
        }
        public static void DeleteCodeLinksTBTypes(string CodeText)
        {
            Db.TryExecute("DELETE FROM CodeLinksTB WHERE InventoryType = @CodeText", Db.Text("@CodeText", CodeText));
        }
        public static void DeleteFromCodes(string Code, string CodeType)
        {
            // Deletes a code only where both Code and CodeType match.
            Db.TryExecute("DELETE FROM Codes WHERE Code = @Code AND CodeType = @CodeType", Db.Text("@Code", Code), Db.Text("@CodeType", CodeType));
        }
        public static void DeleteFromCodesISNULL()
        {
            Db.TryExecute("DELETE FROM Codes WHERE Code IS NULL");
        }
        //INVENTORY DELETES
        public static void DeleteFromInventoryWH(string PartNumber)
        {
            // Removes every warehouse line of the item.
            Db.TryExecute("DELETE FROM InventoryWarehouse WHERE PartNumber = @PartNumber", Db.Text("@PartNumber", PartNumber));
        }
        public static void DeleteFromInventoryWH(int ID)
        {
            // Removes one warehouse line by its row ID.
            Db.TryExecute("DELETE FROM InventoryWarehouse WHERE ID = @ID", new SqlParameter("@ID", ID));
        }
        public static void DeleteFromInventory(string PartNumber)
        {
            // Removes the Inventory row only; warehouse and serial rows stay. CanDeleteInventory
            // reports whether the item is on any document line.
            Db.TryExecute("DELETE FROM Inventory WHERE PartNumber = @PartNumber", Db.Text("@PartNumber", PartNumber));
        }
        public static void DeleteFromInventory(int IDPartNumber)
        {
            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    using (SqlConnection myConn = new SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        // The ID is an int, so the quoted text holds only digits and perhaps a
                        // minus sign, and SQL Server converts it for the comparison. SQL errors
                        // are caught.
                        SqlCommand myCommand = new SqlCommand("DELETE FROM Inventory WHERE ID = '" + IDPartNumber.ToString() + "'", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                }
                catch (SqlException ex)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }
        public static void DeleteFromInventorySerialNumber(string SerialNumber, int FAREGID, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                // Non-firearm rows carry FARegID 0, so they are deleted by passing 0.
                SharedConnection.Execute(externalConn, "DELETE FROM InventorySerialNumber WHERE SerialNumber = @SerialNumber AND FARegID = @FAREGID", new { SerialNumber, FAREGID });
                return;
            }
            Db.TryExecute("DELETE FROM InventorySerialNumber WHERE SerialNumber = @SerialNumber AND FARegID = @FAREGID", Db.Text("@SerialNumber", SerialNumber), new SqlParameter("@FAREGID", FAREGID));
        }
        public static void DeleteFromInventorySerialNumber(int ISID, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                // Removes exactly the row with this ISID.
                SharedConnection.Execute(externalConn, "DELETE FROM InventorySerialNumber WHERE ISID = @ISID", new { ISID });
                return;
            }
            Db.TryExecute("DELETE FROM InventorySerialNumber WHERE ISID = @ISID", new SqlParameter("@ISID", ISID));
        }
        //CAN THE ITEM BE DELETED - NOT WHEN IT IS ON ANY CCV, CREDIT NOTE, GRV, INVOICE, ORDER, QUOTE OR IBT LINE
        public static bool CanDeleteInventory(string PartNumber)
        {
            // CanDelete starts true, so a missing item leaves it true; a caught SqlException
            // sets it false.
            bool CanDelete = true;
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand(@"SELECT DISTINCT 
                         Inventory.PartNumber, CCVLine.PartNumber AS CCV, CreditNoteLine.PartNumber AS CRED, GRVLine.PartNumber AS GRV, InvoiceLine.PartNumber AS INV, 
                         OrderLine.PartNumber AS ORDERL, QuoteLine.PartNumber AS QUOTE, TransfersIBTLines.PartNumber AS IBT
                         FROM Inventory LEFT OUTER JOIN
                         QuoteLine ON Inventory.PartNumber = QuoteLine.PartNumber LEFT OUTER JOIN
                         OrderLine ON Inventory.PartNumber = OrderLine.PartNumber LEFT OUTER JOIN
                         InvoiceLine ON Inventory.PartNumber = InvoiceLine.PartNumber LEFT OUTER JOIN
                         GRVLine ON Inventory.PartNumber = GRVLine.PartNumber LEFT OUTER JOIN
                         CreditNoteLine ON Inventory.PartNumber = CreditNoteLine.PartNumber LEFT OUTER JOIN
                         CCVLine ON Inventory.PartNumber = CCVLine.PartNumber LEFT OUTER JOIN
                         TransfersIBTLines ON Inventory.PartNumber = TransfersIBTLines.PartNumber 
                         WHERE (Inventory.PartNumber = @PartNumber)", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // Columns 1 to 7 are the left-joined document tables. A non-NULL value in
                        // any of them means the item is on such a line; for example, an item on a
                        // quote only gives a non-NULL QUOTE and the result false.
                        for (int i = 1; i < 8; i++)
                        {
                            if (dr.GetValue(i) != DBNull.Value)
                            {
                                CanDelete = false;
                            }
                        }
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
                CanDelete = false;
            }
            return CanDelete;
        }
        //CAN THE WAREHOUSE LINES BE DELETED - ONLY WHEN THE ITEM IS NO LONGER IN THE INVENTORY
        public static bool CanDeleteInventoryWH(string PartNumber)
        {
            // True only when no Inventory row has this part number, so warehouse lines can be
            // removed only after the item itself is gone. A caught SqlException sets it false.
            bool CanDelete = true;
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand(@"SELECT
                         Inventory.PartNumber
                         FROM Inventory 
                         WHERE (Inventory.PartNumber = @PartNumber)", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) != DBNull.Value)
                        {
                            CanDelete = false;
                        }
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
                CanDelete = false;
            }
            return CanDelete;
        }
        public static void DeleteFromInventoryPB(string PartNumber, string Barcode)
        {
            // Matches part number and barcode together; a row with another barcode stays.
            Db.TryExecute("DELETE FROM Inventory WHERE PartNumber = @PartNumber AND Barcode = @Barcode", Db.Text("@PartNumber", PartNumber), Db.Text("@Barcode", Barcode));
        }
        //FLAGS THE ITEM AS DELETED
        public static void UpdateInventoryDeleted(string ItemCode, string Barcode, int Deleted)
        {
            // Soft delete matched on part and barcode. The Deleted flag is what
            // MinusStockSummary's service count and SimilarCodeInUse test.
            Db.TryExecute("UPDATE [Inventory] SET Deleted = @Deleted , LastActionDate = GETDATE() WHERE PartNumber = @ItemCode and Barcode = @Barcode", new SqlParameter("@Deleted", Deleted), Db.Text("@ItemCode", ItemCode), Db.Text("@Barcode", Barcode));
        }
        //INVENTORY CODE SETUP INSERTS
        public static void InsertCodeLinksGT(string InventoryType, string InventoryGroup)
        {
            string connectionstring = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // No column list is given, so the values fill the table's columns in order:
                    // type first, then group.
                    SqlCommand myCommand = new SqlCommand("INSERT INTO CodeLinksGT VALUES (@InventoryType , @InventoryGroup )", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@InventoryType", InventoryType);
                    myCommand.Parameters.AddWithValue("@InventoryGroup", InventoryGroup);
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        public static void InsertCodeLinksTB(string InventoryType, string InventoryBrand)
        {
            string connectionstring = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // No column list is given, so the values fill the table's columns in order:
                    // type first, then brand.
                    SqlCommand myCommand = new SqlCommand("INSERT INTO CodeLinksTB VALUES (@InventoryType, @InventoryBrand)", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@InventoryType", InventoryType);
                    myCommand.Parameters.AddWithValue("@InventoryBrand", InventoryBrand);
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //INSERTS AN ALTERNATE NUMBER FOR AN ITEM
        public static void InsertAltNumbers(string MasterPNumber, string Barcode, string PNumber)
        {
            // Stores the alternate barcode and part number under the master part number.
            Db.TryExecute("INSERT INTO InventoryAltNumbers (PartNumber, AltBarcode, AltPartNumber ) VALUES (@MasterPNumber, @Barcode, @PNumber)", Db.Text("@MasterPNumber", MasterPNumber), Db.Text("@Barcode", Barcode), Db.Text("@PNumber", PNumber));
        }
        //GETS THE FIRST WAREHOUSE OF AN ITEM
        public static string GetItemWarehouse(string ItemCode)
        {
            string wh = "";
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // No ORDER BY is given, so the server decides which line counts as first. The
                    // result is an empty string when the item has no lines or a SqlException is
                    // caught.
                    SqlCommand myCommand = new SqlCommand("SELECT WareHouse from InventoryWarehouse where Partnumber = @ItemCode", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();

                    int n = 0;
                    while (dr.Read())
                    {
                        if (n == 0)
                        {
                            wh = dr.GetValue(0).ToString();
                        }
                        n++;
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }

            return wh;
        }
        //Spelling often differs between udccv_StockCount99.FocusGroup and Inventory.InventoryGroup
        //(e.g. "WALTHER PPQ" vs "WALTHER PPQ 22") - compare with punctuation and case ignored.
        public static string CodeKeySql(string column)
        {
            // Example: a value of " Walther P.P.Q-22 " reduces to WALTHERPPQ22. Upper-casing and
            // trimming come first, then each listed character is removed.
            string key = "UPPER(LTRIM(RTRIM(" + column + ")))";
            // Each token wraps the text built so far in another REPLACE, giving eleven nested
            // calls, and the apostrophe is doubled so the literal stays valid. The column text
            // goes in as is, so only a column or parameter name may be passed.
            foreach (string token in new[] { " ", "&", "-", ".", "/", ":", ",", "'", "(", ")", "_" })
                key = "REPLACE(" + key + ", '" + token.Replace("'", "''") + "', '')";
            return key;
        }

        //The code already on an item that this one means the same as but is spelt differently, with
        //the count of items using it; null when there is none spelt differently. One code wins, and
        //every item should carry it.
        public static Tuple<string, int> SimilarCodeInUse(string column, string value)
        {
            // The column name goes into the SQL text, so only the three item code columns are
            // accepted.
            if (column != "InventoryGroup" && column != "InventoryType" && column != "InventoryCategory")
                throw new ArgumentException("Not an item code column", "column");
            string v = (value ?? "").Trim();
            // Blank, "NA" and "*" count as no code and are never compared.
            if (v.Length == 0 || v == "NA" || v == "*")
                return null;
            Tuple<string, int> found = null;
            // Live items whose reduced code equals the reduced value are grouped by exact trimmed
            // spelling; the binary collation keeps case differences apart. The spelling used by
            // most items comes first. Example: "Walther-PPQ", with 12 items on "WALTHER PPQ" and 2
            // on "Walther PPQ", returns "WALTHER PPQ" and 12.
            Db.TryRead("SELECT TOP 1 MAX(" + column + "), COUNT(*) FROM Inventory WHERE ISNULL(Deleted, 0) = 0 AND "
                + CodeKeySql(column) + " = " + CodeKeySql("@V") + " GROUP BY LTRIM(RTRIM(" + column + ")) COLLATE Latin1_General_BIN2 ORDER BY COUNT(*) DESC",
                r => found = Tuple.Create(Convert.ToString(r.GetValue(0)).Trim(), Convert.ToInt32(r.GetValue(1))), Db.Text("@V", v));
            // Null when nothing matches, or when the most used spelling is already exactly the
            // value given, even if rarer spellings exist.
            if (found == null || string.Equals(found.Item1, v, StringComparison.Ordinal)) return null;
            return found;
        }

        //The code you should carry: the spelling already in use when it is the same code spelt another
        //way, otherwise the value as given, trimmed.
        public static string SpellingInUse(string column, string value)
        {
            // Any exception, including ArgumentException for a column that is not allowed, falls
            // back to the trimmed value.
            if (value == null) return null;
            try
            {
                var dup = SimilarCodeInUse(column, value);
                return dup != null ? dup.Item1 : value.Trim();
            }
            catch (System.Exception) { return value.Trim(); }
        }

        //The selling/cost warning the items screen and the POS line use (udInventory111).
        public static string PriceVsCostWarning(double selling, double cost, bool service = false)
        {
            // The cap is checked first and applies to services too. The cost appears only when it
            // is above 0, and amounts get an R prefix with thousands separators.
            if (selling >= PriceCap)
                return "The selling price R" + selling.ToString("#,##0.00") + " is R" + PriceCap.ToString("#,##0") + " or more"
                    + (cost > 0 ? " (cost R" + cost.ToString("#,##0.00") + ")" : "") + ".";
            // Skipped for services and for a cost of 0 or less. Example: selling 1200 at cost 100
            // is 12 times, so there is a warning; selling 1000 at cost 100 is not more than 1000,
            // so the result is null.
            if (!service && cost > 0 && selling > cost * PriceToCostLimit)
                return "The selling price R" + selling.ToString("#,##0.00") + " is " + (selling / cost).ToString("#,##0.#")
                    + " times the cost R" + cost.ToString("#,##0.00") + " (more than " + PriceToCostLimit.ToString("0") + " times).";
            return null;
        }

        //The minus stock: the lines under 0 by warehouse, the largest of them, and the items that look like
        //a service (sold often, never received, no stock). Null when there is nothing to show.
        public static string MinusStockSummary()
        {
            var text = new System.Text.StringBuilder();
            int lines = 0;
            // Negative lines of stock items (neither non-stock nor labour) are grouped by trimmed
            // warehouse with line count, units and value at last received cost, most negative
            // value first. If Db.TryRead reports failure, the whole summary is null.
            if (!Db.TryRead("SELECT LTRIM(RTRIM(w.WareHouse)), COUNT(*), SUM(w.OnHandQty), SUM(w.OnHandQty * ISNULL(i.LastReceivedCost, 0))\r\n"
                + "FROM dbo.InventoryWarehouse w JOIN dbo.Inventory i ON i.PartNumber = w.PartNumber\r\n"
                + "WHERE w.OnHandQty < 0 AND ISNULL(i.NonStockItem, 0) = 0 AND ISNULL(i.LabourItem, 0) = 0\r\n"
                + "GROUP BY LTRIM(RTRIM(w.WareHouse)) ORDER BY 4",
                r => { lines += Convert.ToInt32(r.GetValue(1));
                    text.AppendLine("   " + Convert.ToString(r.GetValue(0)) + ": " + Convert.ToInt32(r.GetValue(1)).ToString()
                        + " lines, " + Convert.ToDouble(r.GetValue(2)).ToString("0.##") + " units, R" + Convert.ToDouble(r.GetValue(3)).ToString("#,##0.00")); }))
                return null;
            var top = new System.Collections.Generic.List<string>();
            // The 15 largest negative lines, ordered by value and then quantity, are fetched only
            // when there are any negative lines.
            if (lines > 0)
                Db.TryRead("SELECT TOP 15 w.PartNumber, i.Description, LTRIM(RTRIM(w.WareHouse)), w.OnHandQty, w.OnHandQty * ISNULL(i.LastReceivedCost, 0)\r\n"
                    + "FROM dbo.InventoryWarehouse w JOIN dbo.Inventory i ON i.PartNumber = w.PartNumber\r\n"
                    + "WHERE w.OnHandQty < 0 AND ISNULL(i.NonStockItem, 0) = 0 AND ISNULL(i.LabourItem, 0) = 0\r\n"
                    + "ORDER BY 5, 4",
                    r => top.Add("   " + Convert.ToString(r.GetValue(0)).Trim() + " " + Convert.ToString(r.GetValue(1)).Trim()
                        + " (" + Convert.ToString(r.GetValue(2)) + "): " + Convert.ToDouble(r.GetValue(3)).ToString("0.##")
                        + ", R" + Convert.ToDouble(r.GetValue(4)).ToString("#,##0.00")));
            int services = 0;
            // Counts the same items as LooksLikeServiceSql: undeleted, unserialised stock items
            // that are not labour, with 5 or more units on closed, uncancelled invoices of the
            // last year, no stock, no GRV line and no alias rows.
            Db.TryRead("SELECT COUNT(*) FROM (\r\n"
                + "SELECT i.PartNumber, i.Description, i.InventoryGroup, s.Sold AS SoldLastYear, ISNULL(i.OnHandQty, 0) AS OnHand\r\n"
                + "FROM dbo.Inventory i\r\nJOIN (SELECT l.PartNumber, SUM(l.Quantity) AS Sold\r\n"
                + "      FROM dbo.InvoiceLine l JOIN dbo.InvoiceHeader h ON h.InvoiceNumber = l.InvoiceNumber\r\n"
                + "      WHERE h.TransactionClosed = 1 AND ISNULL(h.Cancelled, 0) = 0 AND h.InvoiceDate >= DATEADD(year, -1, GETDATE()) AND l.Quantity > 0\r\n"
                + "      GROUP BY l.PartNumber) s ON s.PartNumber = i.PartNumber\r\n"
                + "WHERE ISNULL(i.NonStockItem, 0) = 0 AND ISNULL(i.LabourItem, 0) = 0 AND ISNULL(i.Serialised, 0) = 0 AND ISNULL(i.Deleted, 0) = 0\r\n"
                + "  AND s.Sold >= 5 AND ISNULL(i.OnHandQty, 0) <= 0\r\n"
                + "  AND NOT EXISTS (SELECT 1 FROM dbo.GRVLine g WHERE g.PartNumber = i.PartNumber)\r\n"
                + "  AND NOT EXISTS (SELECT 1 FROM dbo.InventoryAlias a WHERE a.Itemcode = i.PartNumber)) x",
                r => services = Convert.ToInt32(r.GetValue(0)));
            // Null when there are neither negative lines nor service-like items.
            if (lines == 0 && services == 0) return null;
            // Example: one negative line gives "1 stock line is below 0:", followed by the
            // warehouse lines and then the largest lines.
            string desc = lines == 0 ? "No stock is below 0.\r\n"
                : lines.ToString() + " stock line" + (lines == 1 ? " is" : "s are") + " below 0:\r\n" + text.ToString() + "\r\nLargest:\r\n" + string.Join("\r\n", top) + "\r\n";
            if (services > 0)
                desc += "\r\n" + services.ToString() + " item" + (services == 1 ? " looks" : "s look")
                    + " like a service (sold often, never received, no stock): mark them non-stock so they stop going minus.\r\n";
            return desc;
        }
        //GETS THE BARCODE OF AN ITEM IN THE INVENTORY
        public static string GetItemBarcode(string ItemCode)
        {
            string Barcode = "";
            Db.TryRead("SELECT Barcode from Inventory where Partnumber = @ItemCode", reader =>
            {
                // A NULL barcode gives "" through ToString(), the same as a missing item.
                Barcode = reader.GetValue(0).ToString();
            }, Db.Text("@ItemCode", ItemCode));
            return Barcode;
        }
        //GETS THE SUPPLIER NUMBER OF AN ITEM IN THE INVENTORY - WHY USED - NO IDEA!
        public static string GetItemSupplierNumber(string ItemCode)
        {
            string SupplierNumber = "";
            Db.TryRead("SELECT Supplier from Inventory where Partnumber = @ItemCode", reader =>
            {
                // A NULL supplier gives "" through ToString(), the same as a missing item.
                SupplierNumber = reader.GetValue(0).ToString();
            }, Db.Text("@ItemCode", ItemCode));
            return SupplierNumber;
        }
        //UPDATES THE ITEM CODE IN ANY RELEVANT FILE - THIS IS ALIASES
        private static void RenamePartNumber(string table, string masterPNumber, string pNumber)
        {
            // The table name goes into the SQL text, so it must be a fixed name; the job card
            // table is bracketed because its name has spaces. Every row with the old code moves to
            // the master code.
            Db.TryExecute("UPDATE " + table + " SET PartNumber = @Master WHERE PartNumber = @Old", Db.Text("@Master", masterPNumber), Db.Text("@Old", pNumber));
        }

        public static void UpdateInventoryTransaction(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InventoryTransaction", MasterPNumber, PNumber);
        }
        public static void UpdateInventorySerialNumber(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InventorySerialNumber", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY BACK ORDER ALIAS
        public static void UpdateInventoryBackOrder(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InventoryBackOrderLine", MasterPNumber, PNumber);
        }
        public static void UpdateCreditNoteLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("CreditNoteLine", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY CREDITS SERIAL NUMBER ALIAS
        public static void UpdateCreditSerials(string MasterPNumber, string PNumber)
        {
            // Renames the old code to the master in CreditNoteSerials, StockTake and
            // AuditTrail.ObjectID. Each runs on its own connection with no shared transaction, so
            // a SqlException in a later step is caught after the earlier steps are already
            // written.
            string connectionstring = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE CreditNoteSerials SET PartNumber = @Master WHERE PartNumber = @Old", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Master", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Old", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE StockTake SET PartNumber = @Master WHERE PartNumber = @Old", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Master", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Old", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE AuditTrail SET ObjectID = @Master WHERE ObjectID = @Old", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Master", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Old", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY CCV  ALIAS
        public static void UpdateCCVLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("CCVLine", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY CCV SERIAL NUMBER ALIAS
        public static void UpdateCCVSerials(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("CCVSerials", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY GRV ALIAS
        public static void UpdateGRVLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("GRVLine", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY IBT ALIAS
        public static void UpdateIBTLine(string MasterPNumber, string PNumber)
        {
            // Renames the old code in TransfersIBTLines and then TransferRequestLines, each on its
            // own connection; a caught SqlException in the second leaves the first done.
            string connectionstring = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE TransfersIBTLines SET PartNumber = @Master WHERE PartNumber = @Old", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Master", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Old", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("UPDATE TransferRequestLines SET PartNumber = @Master WHERE PartNumber = @Old", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Master", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Old", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY IBT SERIAL NUMBER ALIAS
        public static void UpdateIBTSerials(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("TransfersIBTSerialNumbers", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY ASSEMBLIES ASSEMBLY ALIAS
        public static void UpdateInventoryAssemblies(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InventoryAssemblies", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY INVOICE ALIAS
        public static void UpdateInvoiceLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InvoiceLine", MasterPNumber, PNumber);
        }
        public static void UpdateOrderLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("OrderLine", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY ORDER LINE WAREHOUSE FOR PARTS BEING ISSUED FROM A SELECTED WAREHOUSE THAT DO NOT HAVE STOCK
        public static void UpdateOrderLineWH(string OrderNumber, string PNumber, string WH, SqlConnection externalConn = null)
        {
            // Changes the warehouse on every line of this part on the order.
            if (externalConn != null) { SharedConnection.Execute(externalConn, "UPDATE OrderLine SET Warehouse = @WH WHERE PartNumber = @PNumber AND OrderNumber = @OrderNumber", new { WH, PNumber, OrderNumber }); return; }
            Db.TryExecute("UPDATE OrderLine SET Warehouse = @WH WHERE PartNumber = @PNumber AND OrderNumber = @OrderNumber", Db.Text("@WH", WH), Db.Text("@PNumber", PNumber), Db.Text("@OrderNumber", OrderNumber));
        }
        //UPDATES THE INVENTORY QUOTE ALIAS
        public static void UpdateQuoteLine(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("QuoteLine", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY INVOICE SERIAL NUMBER ALIAS
        public static void UpdateInvoiceSerials(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("InvoiceSerials", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY SERIAL TRANSACTION ALIAS
        public static void UpdateSerialTransaction(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("SerialTransaction", MasterPNumber, PNumber);
        }
        //UPDATES THE INVENTORY JOB CARD PARTS ALIAS
        public static void UpdateJobCardParts(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("[Job Card Parts]", MasterPNumber, PNumber);
        }
        public static void UpdateJobCParts(string MasterPNumber, string PNumber)
        {
            RenamePartNumber("JobCParts", MasterPNumber, PNumber);
        }
        //ADDS THE ALIAS QUANTITIES TO THE MASTER ITEM'S WAREHOUSE LINE
        public static void UpdateInventoryWHMBB(string MasterPNumber, string MasterWH, double OnHandQty, double OnOrderQty, double ConsOHQty)
        {
            // Adds to the master's line in MasterWH, matched as given; no line is created when the
            // master has none there.
            Db.TryExecute("UPDATE InventoryWarehouse SET OnHandQty = OnHandQty + @OnHandQty , OnOrderQty = OnOrderQty + @OnOrderQty, ConsOHQty = ConsOHQty + @ConsOHQty, DateOHUpdated = GETDATE() WHERE PartNumber = @MasterPNumber AND WareHouse = @MasterWH", new SqlParameter("@OnHandQty", OnHandQty), new SqlParameter("@OnOrderQty", OnOrderQty), new SqlParameter("@ConsOHQty", ConsOHQty), Db.Text("@MasterPNumber", MasterPNumber), Db.Text("@MasterWH", MasterWH));
        }
        //GETS THE OBJECT TYPE FOR A SERIAL NUMBER
        public static string GetObjectTypeInvSerialNumbers(string ItemCode, string SerialNumber, int FARegID)
        {
            // Returns the first row's type, or "" when no row matches or a SqlException is caught.
            // Non-firearm rows need an FARegID of 0 here.
            string objType = "";
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand(@"Select Objecttype from InventorySerialNumber where Partnumber = @ItemCode 
                AND SerialNumber = @SerialNumber AND FARegID = @FARegID", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    myCommand.Parameters.AddWithValue("@FARegID", FARegID);
                    SqlDataReader dr = myCommand.ExecuteReader();

                    int n = 0;
                    while (dr.Read())
                    {
                        if (n == 0)
                        {
                            objType = dr.GetValue(0).ToString();
                        }
                        n++;
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }

            return objType;
        }
        //UPDATES THE SERIAL NUMBERS ITEM CODE
        public static void UpdateInventorySerialNumberItemCode(string NewItemCode, string CurrentItemCode, string SerialNumber, int FARegID)
        {
            // Moves one serial row, picked by its old item, serial and FARegID, to another item.
            Db.TryExecute("UPDATE InventorySerialNumber SET PartNumber = @NewItemCode where Partnumber = @CurrentItemCode AND SerialNumber = @SerialNumber AND FARegID = @FARegID", Db.Text("@NewItemCode", NewItemCode), Db.Text("@CurrentItemCode", CurrentItemCode), Db.Text("@SerialNumber", SerialNumber), new SqlParameter("@FARegID", FARegID));
        }
        //UPDATES THE SERIAL NUMBERS OBJECT TYPE
        public static void UpdateInventorySerialNumberObjetType(InventoryDL.ObjectType objType, string serialNumber, int faRegId)
        {
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // Matches on serial and FARegID across all items; SQL errors are caught.
                    SqlCommand myCommand = new SqlCommand("UPDATE InventorySerialNumber SET Objecttype = @ObjType where SerialNumber = @SerialNumber AND FARegID = @FARegID", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ObjType", objType.ToString());
                    myCommand.Parameters.AddWithValue("@SerialNumber", serialNumber ?? "");
                    myCommand.Parameters.AddWithValue("@FARegID", faRegId);
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE SERIAL NUMBERS REG NUM
        public static void UpdateInventorySerialNumberRegNumber(string serialNumber, int faRegId, string NewRegNumber)
        {
            Db.TryExecute("UPDATE InventorySerialNumber SET AlternateSerialNumber = @NewRegNumber where SerialNumber = @serialNumber AND FARegID = @faRegId", Db.Text("@NewRegNumber", NewRegNumber), Db.Text("@serialNumber", serialNumber), new SqlParameter("@faRegId", faRegId));
        }
        //UPDATES THE SERIAL NUMBERS REG NUM - MATCHED ON THE ITEM AND THE OLD REG NUM INSTEAD OF THE FARegID
        public static void UpdateInventorySerialNumberRegNumber(string serialNumber, string itemCode, string oldRegNumber, string NewRegNumber)
        {
            // Old and stored registration numbers are compared trimmed, with NULL taken as blank,
            // so a row without one can be matched by an empty old number.
            Db.TryExecute("UPDATE InventorySerialNumber SET AlternateSerialNumber = @NewRegNumber\r\n"
                + "WHERE SerialNumber = @serialNumber AND PartNumber = @itemCode AND LTRIM(RTRIM(ISNULL(AlternateSerialNumber, ''))) = LTRIM(RTRIM(@oldRegNumber))",
                Db.Text("@NewRegNumber", NewRegNumber), Db.Text("@serialNumber", serialNumber), Db.Text("@itemCode", itemCode), Db.Text("@oldRegNumber", oldRegNumber));
        }
        //UPDATES THE SERIAL NUMBER
        public static void UpdateInventorySerialNumberSERNumber(string serialNumber, int faRegId, string NewSERNumber)
        {
            Db.TryExecute("UPDATE InventorySerialNumber SET SerialNumber = @NewSERNumber where SerialNumber = @serialNumber AND FARegID = @faRegId", Db.Text("@NewSERNumber", NewSERNumber), Db.Text("@serialNumber", serialNumber), new SqlParameter("@faRegId", faRegId));
        }
        //UPDATES THE SERIAL NUMBER
        public static void UpdateInventorySerialNumberSERNumber(string serialNumber, string NewSERNumber)
        {
            // Renames the serial on every row carrying it, whatever the item or FARegID.
            Db.TryExecute("UPDATE InventorySerialNumber SET SerialNumber = @NewSERNumber where SerialNumber = @serialNumber", Db.Text("@NewSERNumber", NewSERNumber), Db.Text("@serialNumber", serialNumber));
        }
        //UPDATES THE SERIAL NUMBERS FAREGID
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int faRegId, int NewFARegID)
        {
            Db.TryExecute("UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @serialNumber AND FARegID = @faRegId", new SqlParameter("@NewFARegID", NewFARegID), Db.Text("@serialNumber", serialNumber), new SqlParameter("@faRegId", faRegId));
        }
        //UPDATES THE SERIAL NUMBERS FAREGID
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int NewFARegID)
        {
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // Sets the FARegID of every row with this serial.
                    SqlCommand myCommand = new SqlCommand("UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @SerialNumber ", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@NewFARegID", NewFARegID);
                    myCommand.Parameters.AddWithValue("@SerialNumber", serialNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE SERIAL NUMBERS FAREGID
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int NewFARegID, string RegNumber)
        {
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // Narrows the match to the row whose alternate serial equals RegNumber.
                    SqlCommand myCommand = new SqlCommand("UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @SerialNumber AND AlternateSerialNumber = @RegNumber ", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@NewFARegID", NewFARegID);
                    myCommand.Parameters.AddWithValue("@SerialNumber", serialNumber ?? "");
                    myCommand.Parameters.AddWithValue("@RegNumber", RegNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //GETS THE ITEM SERIAL NUMBER WAREHOUSE, IF UNSERIALISED, WILL RETRUN AN EMPTY STRING
        public static string GetInventorySerialNumberWarehouse(string ItemCode, string SerialNumber, int FARegID)
        {
            string wh = "";
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // Returns the first row's warehouse, or "" when no row matches.
                    SqlCommand myCommand = new SqlCommand(@"SELECT WareHouse from InventorySerialNumber where Partnumber = @ItemCode 
                AND SerialNumber = @SerialNumber AND FARegID = @FARegID", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    myCommand.Parameters.AddWithValue("@FARegID", FARegID);
                    SqlDataReader dr = myCommand.ExecuteReader();

                    int n = 0;
                    while (dr.Read())
                    {
                        if (n == 0)
                        {
                            wh = dr.GetValue(0).ToString();
                        }
                        n++;
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }

            return wh;
        }

        //UPDATES THE SERIAL TRANSACTION TABLE
        public static void UpdateSerialTransactionSN(string SerialNumber, string NewSerialNumber)
        {
            Db.TryExecute("UPDATE SerialTransaction SET SerialNumber = @NewSerialNumber where SerialNumber = @SerialNumber", Db.Text("@NewSerialNumber", NewSerialNumber), Db.Text("@SerialNumber", SerialNumber));
        }
        //INSERTS A RECORD INTO THE TRANSACTION TABLE
        public static void SerialTransactionInsert(string Warehouse, string SerialNumber, string TransType, string ItemCode, string TransNumber, string Username)
        {
            // Stamped with the server time; the overload below takes the date from the caller.
            Db.TryExecute("INSERT INTO SerialTransaction (WareHouse, SerialNumber, TransactionType, PartNumber, TransactionNumber,[User],[TransDate] ) VALUES (@Warehouse, @SerialNumber, @TransType,@ItemCode, @TransNumber,@Username,GETDATE())", Db.Text("@Warehouse", Warehouse), Db.Text("@SerialNumber", SerialNumber), Db.Text("@TransType", TransType), Db.Text("@ItemCode", ItemCode), Db.Text("@TransNumber", TransNumber), Db.Text("@Username", Username));
        }
        //INSERTS A RECORD INTO THE TRANSACTION TABLE WITH THE DATE - NEEDED FOR GRV'S WHERE THE DATE CAN BE BACKDATED
        public static void SerialTransactionInsert(string Warehouse, string SerialNumber, string TransType, string ItemCode, string TransNumber, string Username, DateTime TransDate)
        {
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // The caller's date is stored as given, so a backdated GRV keeps its own date.
                    SqlCommand myCommand = new SqlCommand("INSERT INTO SerialTransaction (WareHouse, SerialNumber, TransactionType, PartNumber, TransactionNumber,[User],[TransDate] ) VALUES (@Warehouse, @SerialNumber, @TransType, @ItemCode, @TransNumber, @Username, @TransDate)", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    myCommand.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    myCommand.Parameters.AddWithValue("@TransType", TransType ?? "");
                    myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    myCommand.Parameters.AddWithValue("@TransNumber", TransNumber ?? "");
                    myCommand.Parameters.AddWithValue("@Username", Username ?? "");
                    myCommand.Parameters.AddWithValue("@TransDate", TransDate);
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY SERIAL NUMBER AS DISPATCHED - ONLY FOR FIREARMS (FARegID > 0)
        public static void UpdateInventorySerialNumberDispatched(DateTime DispDate, string ObjectType, string Objectnumber, int FARegID)
        {
            // Returns before any connection is opened when FARegID is 0 or less, so non-firearm
            // serial rows are never flagged here.
            if (FARegID <= 0)
                return; // non-firearm serial: there is no firearm row to flag

            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    // Matches on FARegID alone and sets the dispatch flag, date, type and number
                    // together; SQL errors are caught.
                    SqlCommand myCommand = new SqlCommand("UPDATE InventorySerialNumber SET Dispatched = 1, DispDate = @DispDate, Objecttype = @ObjectType, Objectnumber = @Objectnumber WHERE FARegID  = @FARegID", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@DispDate", DispDate);
                    myCommand.Parameters.AddWithValue("@ObjectType", ObjectType ?? "");
                    myCommand.Parameters.AddWithValue("@Objectnumber", Objectnumber ?? "");
                    myCommand.Parameters.AddWithValue("@FARegID", FARegID);
                    myCommand.ExecuteNonQuery();
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //IS THIS PASSED SERIAL A SERIAL?
        public static bool IsSerialItem(string SerialString)
        {
            bool IsSerial = false;
            string connectionstring = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConn = new SqlConnection(connectionstring))
                {
                    myConn.Open();
                    SqlCommand myCommand = new SqlCommand("SELECT PartNumber FROM InventorySerialNumber WHERE  SerialNumber = @SerialString", myConn);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@SerialString", SerialString ?? "");
                    SqlDataReader dr = myCommand.ExecuteReader();
                    IsSerial = false;

                    while (dr.Read())
                    {
                        // Any row with this serial, for any item and in any state, makes the
                        // result true.
                        IsSerial = true;
                    }
                    myConn.Close();
                }
            }
            catch (SqlException ex)
            {
            }

            return IsSerial;
        }

        //GETS THE ITEM CODE FROM A SERIAL NUMBER
        public static string GetItemPartNumberFromInvSerials(string SerialNum)
        {
            // The starting value is returned unchanged when no row has this serial.
            string PartNumber = "000000000000";
            Db.TryRead("SELECT PartNumber FROM InventorySerialNumber WHERE SerialNumber = @SerialNum", reader =>
            {
                PartNumber = reader.GetValue(0).ToString();
            }, Db.Text("@SerialNum", SerialNum));
            return PartNumber;
        }
        //GETS THE BARCODE OF AN ITEM IN THE INVENTORY
        public static string GetItemBarcodeSerial(string PartNumber)
        {
            // "NOT FOUND" stays when the item is missing; a NULL barcode gives "".
            string Barcode = "NOT FOUND";
            Db.TryRead("SELECT Barcode FROM Inventory WHERE PartNumber = @PartNumber", reader =>
            {
                Barcode = reader.GetValue(0).ToString().Trim();
            }, Db.Text("@PartNumber", PartNumber));
            return Barcode;
        }
        //UPDATES THE INVENTORY BARCODE IMAGE
        public static void UpdateInventoryBarcodeImage(string ItemCode, byte[] arrImage)
        {
            try
            {
                string connectionstring = DbConfig.MainConnectionString;

                try
                {
                    using (SqlConnection myConn = new SqlConnection(connectionstring))
                    {
                        myConn.Open();
                        // Stores the image bytes only; LastActionDate is not stamped, and SQL
                        // errors are caught.
                        SqlCommand myCommand = new SqlCommand("UPDATE Inventory SET BarcodeImage = @DATA  WHERE  PartNumber = @ItemCode", myConn);
                        myCommand.CommandType = CommandType.Text;
                        myCommand.Parameters.AddWithValue("@DATA", arrImage);
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        myCommand.ExecuteNonQuery();
                        myConn.Close();
                    }
                }
                catch (SqlException ex)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }
        //UPDATES THE INVENTORY BARCODE STRING
        public static void UpdateInventoryBarcodeString(string ItemCode, string Barcode)
        {
            // Sets BarcodeChanged to 1 together with the new barcode.
            Db.TryExecute("UPDATE Inventory SET Barcode = @Barcode, LastActionDate = GETDATE(), BarcodeChanged = 1 WHERE PartNumber = @ItemCode", Db.Text("@Barcode", Barcode), Db.Text("@ItemCode", ItemCode));
        }
        //ARE ANY OF THE BARCODES ON THE DB
        public static bool IsBarcodeInInv(string Barcode)
        {
            bool IsInInv = false;
            // True as soon as any Inventory row carries the barcode. IsAliasBarcodeInInv does the
            // same for alias rows, so both checks are needed before a barcode counts as unused.
            Db.TryRead("SELECT Barcode from Inventory where Barcode = @Barcode", reader =>
            {
                IsInInv = true;
            }, Db.Text("@Barcode", Barcode));
            return IsInInv;
        }
        //ARE ANY OF THE ALIAS BARCODES ON THE DB
        public static bool IsAliasBarcodeInInv(string Barcode)
        {
            bool IsInInv = false;
            Db.TryRead("SELECT AliasBarcode from InventoryAlias where AliasBarcode = @Barcode", reader =>
            {
                IsInInv = true;
            }, Db.Text("@Barcode", Barcode));
            return IsInInv;
        }
        //GET THE SUPPLIER NUMBER FROM A GRV WHERE THE GRV MATCHES THE ITEM PASSED BACK - CALLED BY ITEMS FORM
        public static string GetGRVSupplier(string ItemCode)
        {
            string SuppID = "0";
            // "0" stays when the item is on no GRV, and a NULL supplier also gives "0".
            Db.TryRead("SELECT GRVHeader.SupplierNumber FROM GRVHeader INNER JOIN GRVLine ON GRVHeader.GRVNumber = GRVLine.GRVNumber WHERE GRVLine.PartNumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) == DBNull.Value)
                {
                    SuppID = "0";
                    // This return leaves only the row callback, not GetGRVSupplier.
                    return;
                }
                else
                {
                    SuppID = reader.GetValue(0).ToString();
                }
            }, Db.Text("@ItemCode", ItemCode));
            return SuppID;
        }
        //GET THE SUPPLIER NUMBER FROM A PO WHERE THE PO MATCHES THE ITEM PASSED BACK - CALLED BY ITEMS FORM
        public static string GetPOSupplier(string ItemCode)
        {
            string SuppID = "0";
            Db.TryRead("SELECT OrderHeader.SupplierNumber FROM OrderHeader INNER JOIN OrderLine ON OrderHeader.OrderNumber = OrderLine.OrderNumber WHERE OrderLine.PartNumber = @ItemCode", reader =>
            {
                if (reader.GetValue(0) == DBNull.Value)
                {
                    SuppID = "0";
                    return;
                }
                else
                {
                    SuppID = reader.GetValue(0).ToString();
                }
            }, Db.Text("@ItemCode", ItemCode));
            return SuppID;
        }

        public static List<string> GetSerialNumbersInStock(string ItemCode)
        {
            var Serials = new List<string>();
            // Uses the same condition as SerialInStockWhere. Serials are trimmed and sorted, and
            // the list's count is the quantity GetExpectedQtyFAInteg reports.
            Db.TryRead("SELECT SerialNumber FROM InventorySerialNumber WHERE PartNumber = @ItemCode AND ISNULL(Objecttype, '') NOT IN ('INVOICE', 'DISPATCHED', 'CCVRETURN') AND ISNULL(Dispatched, 0) = 0 ORDER BY SerialNumber", reader =>
            {
                Serials.Add(Convert.ToString(reader.GetValue(0)).Trim());
            }, Db.Text("@ItemCode", ItemCode));
            return Serials;
        }

        //A REAL ALTERNATE SERIAL IS ONE TYPED IN: NOT BLANK AND NOT NA.
        public static bool IsRealAltSerial(string altSerial)
        {
            // Example: " na " trims to "NA" and is not real, "" is not real, and "X1" is.
            string v = (altSerial ?? "").Trim();
            return v.Length > 0 && !v.Equals("NA", StringComparison.OrdinalIgnoreCase);
        }

        //THE SERIAL, ITEM CODE AND GRV NUMBER OF THE LINE HAVING THIS ALTERNATE SERIAL. LIKE AN ID NUMBER, IT BELONGS TO ONE FIREARM.
        public static string AltSerialInUseBy(string altSerial, string exceptSerial = null, int exceptRowId = 0)
        {
            // Blank and NA values are shared by many rows, so they are never reported as in use.
            if (!IsRealAltSerial(altSerial))
                return null;
            string usedBy = null;
            // Finds another row with the same trimmed alternate serial, leaving out the row whose
            // ISID is exceptRowId and, when exceptSerial is given, rows with that serial. The
            // lowest ISID wins. The text reads serial, " on item ", item, then the GRV in brackets
            // unless blank or NA, e.g. "S1 on item P1 (G1)".
            Db.TryRead("SELECT TOP 1 LTRIM(RTRIM(SerialNumber)) + ' on item ' + LTRIM(RTRIM(PartNumber)) +\r\n"
                + "       CASE WHEN LTRIM(RTRIM(ISNULL(GRVNumber, ''))) NOT IN ('', 'NA') THEN ' (' + LTRIM(RTRIM(GRVNumber)) + ')' ELSE '' END\r\n"
                + "FROM InventorySerialNumber\r\n"
                + "WHERE LTRIM(RTRIM(AlternateSerialNumber)) = LTRIM(RTRIM(@Alt)) AND ISID <> @Except\r\n"
                + "  AND (@Ser = '' OR LTRIM(RTRIM(SerialNumber)) <> LTRIM(RTRIM(@Ser)))\r\nORDER BY ISID",
                reader => { usedBy = Convert.ToString(reader.GetValue(0)); }, Db.Text("@Alt", altSerial), Db.Text("@Ser", (exceptSerial ?? "").Trim()), new SqlParameter("@Except", exceptRowId));
            return usedBy;
        }

        //WARNS WHERE A SERIALISED ITEM'S ON-HAND QTY AFTER THESE CHANGES WOULD NOT MATCH ITS SERIALS IN STOCK.
        public static List<string> SerialCountWarnings(IEnumerable<Tuple<string, string, double, bool>> changes, System.Collections.Generic.ISet<string> mismatched)
        {
            // Each change is an item, a warehouse, a quantity and a flag, and the quantity is
            // treated as that warehouse line's new on-hand. Items that are not serialised are
            // skipped. An expected on-hand is built per item and then compared once with its
            // serials in stock; mismatched items go into the caller's set when one is given.
            var warnings = new List<string>();
            var expected = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            var checkedItems = new List<string>();
            foreach (var change in changes)
            {
                string item = (change.Item1 ?? "").Trim();
                string warehouse = (change.Item2 ?? "").Trim();
                if (item.Length == 0 || !IsSerialInvItem(item))
                    continue;
                double itemTotal;
                // The Inventory total of OnHandQty plus ConsOHQty is read once per item, the first
                // time it appears. checkedItems keeps the first-seen order for the report.
                if (!expected.TryGetValue(item, out itemTotal))
                {
                    itemTotal = GetInventoryOHQty(item) + GetInventoryOHQtyCons(item);
                    checkedItems.Add(item);
                }
                double whCons = GetInventoryWHOHQtyCons(item, warehouse, null);
                // With the flag set, the expected figure is the new quantity plus that warehouse's
                // consignment stock; otherwise it is the item's total less the warehouse's current
                // on-hand plus the new quantity. Example: totals 5 + 1, warehouse holding 3 plus 1
                // consigned, new quantity 4: flag off gives 6 − 3 + 4 = 7, flag on gives 4 + 1 =
                // 5.
                expected[item] = change.Item4
                    ? change.Item3 + whCons
                    : itemTotal + change.Item3 - GetInventoryWHOHQty(item, warehouse);
            }
            foreach (string item in checkedItems)
            {
                var serials = GetSerialNumbersInStock(item);
                // A gap of 0.0001 or more counts as a mismatch. The message lists at most five
                // serials, with ", ..." when there are more.
                if (Math.Abs(expected[item] - serials.Count) >= 0.0001)
                {
                    if (mismatched != null) mismatched.Add(item);
                    warnings.Add(item + ": on-hand would be " + expected[item].ToString("0.##") + ", serials in stock " + serials.Count.ToString()
                        + (serials.Count > 0 ? " (" + string.Join(", ", serials.Take(5)) + (serials.Count > 5 ? ", ..." : "") + ")" : ""));
                }
            }
            return warnings;
        }

        //THE QTY A SERIALISED ITEM SHOULD HAVE: ITS SERIALS IN STOCK
        public static double GetExpectedQtyFAInteg(string ItemCode)
        {
            // The count of the item's serial rows that pass the in-stock filter of
            // GetSerialNumbersInStock.
            return GetSerialNumbersInStock(ItemCode).Count;
        }
    }
}
