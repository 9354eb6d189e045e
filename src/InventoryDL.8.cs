using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Configuration;
using melvinix;
using melvinix.dsInventoryTableAdapters;  


namespace EldaRia
{
    public static partial class InventoryDL
    {
        // ====================================================
        // INVENTORY MANAGEMENT OPERATIONS
        // ====================================================
        // Functions for updating inventory quantities, pricing, and stock levels

        /// <summary>
        /// Updates Inventory.OnHandQty by summing quantities from InventoryWarehouse.
        /// </summary>
        /// <param name="partNumber">Inventory item code to update.</param>
        /// <param name="reason">Business reason for accurate audit logging.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        public static bool UpdateInventoryQtyFromWarehouse(
           string partNumber,
           string reason,
           SqlConnection externalConn = null)
        {
            // shouldCloseConnection records ownership. It is set only when this method opened the
            // connection itself, so a caller's connection is never disposed here.
            double sumQty = 0;
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;

            try
            {
                // A caller's connection must already be open; it is used as given, without calling
                // Open.
                if (conn == null)
                {
                    // If no connection string has this name, the indexer returns null and
                    // .ConnectionString throws NullReferenceException. That is not a SqlException,
                    // so it passes through every catch here.
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                // Sum current warehouse quantities for the part
                // Note: Using 'using' around each command to ensure disposal
                string sumQuery = "SELECT SUM(OnHandQty) FROM InventoryWarehouse WHERE PartNumber = @code";
                using (SqlCommand sumCmd = new SqlCommand(sumQuery, conn))
                {
                    sumCmd.Parameters.AddWithValue("@code", partNumber);
                    object result = sumCmd.ExecuteScalar();
                    // SUM over no matching rows yields SQL NULL, which arrives as DBNull.
                    // ExecuteScalar gives null only when no row comes back at all. Both cases
                    // leave sumQty at 0, so a part with no warehouse rows gets its item OnHandQty
                    // set to 0, not left unchanged.
                    if (result != DBNull.Value && result != null)
                        sumQty = Convert.ToDouble(result);
                }

                // Pass down the open connection to pull the update through the same transaction
                return UpdateInventoryQtyOH(partNumber, sumQty, reason, conn);
            }
            catch (SqlException)
            {
                // Bare throw rethrows with the original stack trace. The finally block still
                // disposes an owned connection first.
                throw;
            }
            finally
            {
                // Only dispose if WE opened it locally. Caller handles their own outer lifecycle.
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Updates Inventory.ConsOHQty by summing ConsOHQty from InventoryWarehouse for all warehouses.
        /// </summary>
        /// <param name="partNumber">Inventory item code to update.</param>
        /// <param name="reason">Business reason for accurate audit logging.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        public static bool UpdateInventoryQtyFromWarehouseCons(
            string partNumber, 
            string reason, 
            SqlConnection externalConn = null)
        {
            double sumQty = 0;
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                // Sum current warehouse quantities for the part
                // Note: Using 'using' around each command to ensure disposal (ADO.NET Best Practice)
                string sumQuery = @"SELECT SUM(ConsOHQty) 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @code";
                
                using (SqlCommand sumCmd = new SqlCommand(sumQuery, conn))
                {
                    sumCmd.Parameters.AddWithValue("@code", partNumber);
                    object result = sumCmd.ExecuteScalar();
                    // Same rule for consignment: no warehouse rows, or all NULL, writes ConsOHQty
                    // 0 to the item.
                    if (result != DBNull.Value && result != null)
                        sumQty = Convert.ToDouble(result);
                }

                // Pass down the open connection to pull the update through the same transaction
                return UpdateInventoryQtyOHCons(partNumber, sumQty, reason, conn);
            }
            catch (Exception)
            {
                // Catches every exception type, unlike the on-hand version, but only rethrows.
                // Behaviour is the same apart from which exceptions pass through this block.
                throw;
            }
            finally
            {
                // Only dispose if WE opened it locally. Caller handles their own outer lifecycle.
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }


        /// <summary>
        /// Rolls the per-warehouse figures for one part up into Inventory.OnOrderQty through
        /// UpdateInventoryOOQty. It uses the typed table adapter, so it runs on its own connection
        /// and never shares a caller's transaction.
        /// </summary>
        public static void UpdateInventoryOOQtyFromWarehouse(string PartNumber)
        {
            try
            {
                melvinix.dsInventory ds = new dsInventory();
                taInventoryWarehouse ta = new taInventoryWarehouse();
                ta.FillByPartNumber(ds.InventoryWarehouse, PartNumber);

                double ThisQty = 0;

                foreach (DataRow dr in ds.InventoryWarehouse.Rows)
                {
                    if (dr.ItemArray[3] != DBNull.Value)
                    {
                        ThisQty = ThisQty + Convert.ToDouble(dr.ItemArray[3].ToString());
                    }
                    else
                    {
                        // A NULL cell contributes nothing, so a part whose rows are all NULL rolls
                        // up as 0.
                        ThisQty = ThisQty + (double)0;
                    }
                }

                UpdateInventoryOOQty(PartNumber, ThisQty);
            }
            catch (SqlException)
            {
                // A SqlException from the fill or the update is swallowed, so Inventory.OnOrderQty
                // keeps its previous value and the caller is not told.
                return;
            }
        }

        public static bool UpdateInventoryQtyOH(string itemCode, double qty, string reason, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;
            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                string query = @"UPDATE [Inventory] 
                       SET [OnHandQty] = @qty, 
                           LastActionDate = GETDATE() 
                       WHERE PartNumber = @code";
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);

                    int rowApplied = cmd.ExecuteNonQuery();
                    // No matching Inventory row means no audit entry and a false return. An
                    // unknown part code is therefore reported as false, not as an exception.
                    if (rowApplied > 0)
                    {
                        // The audit write gets the same connection, so when the caller supplied
                        // it, the entry sits alongside the quantity update on that connection.
                        Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateOnHQty, itemCode,
                            AuditTrail.ObjectType.User, "", "", qty.ToString(), reason, conn);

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
                // Only dispose if WE opened it locally.
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
            // Reached only when zero rows matched. A SqlException never gets here because it is
            // rethrown.
            return false;
        }

        public static void UpdateInventoryDefaultMargin(string ItemCode,double DefaultMargin)
        {
            try
            {
                // Re-reads the connectionStrings section from the config file on every call, so a
                // changed connection string takes effect without restarting the process.
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string update = "UPDATE [Inventory] SET MarkUpPerc = @margin WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        // A SqlException anywhere in here is swallowed by the inner catch. The
                        // outer catch is only reached by exceptions from the config lookup, and
                        // those are not SqlException, so the caller never learns whether the
                        // margin was stored.
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@margin", DefaultMargin);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }


        public static void UpdateInventorySelling(string ItemCode, double SellingPrice)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Selling and web prices are always set to the same value in one
                        // statement, and SellingChanged is flagged. Both prices are stored
                        // unrounded, unlike the special price.
                        string update = "UPDATE [Inventory] SET UnitPrice = @price, WebPrice = @price, LastActionDate = GETDATE(), SellingChanged = 1 WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@price", SellingPrice);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }

                    // The audit entry is written after the connection is closed, with a null
                    // connection, so it is a separate write from the price update. It is logged
                    // even when no Inventory row matched, because the row count is not checked.
                    // The source is fixed as "FromGRV"/"GRV" whatever the caller.
                    Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                                 AuditTrail.ActionType.InvChangeSelling, ItemCode,
                                 AuditTrail.ObjectType.User, "FromGRV", "", SellingPrice.ToString(), "GRV", null);
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        public static void UpdateInventoryClearance(string ItemCode, int IsClearance)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Changing the clearance flag always zeroes SpecialPrice, whether
                        // clearance is being switched on or off. A special price must be
                        // re-applied afterwards if it is still wanted.
                        string update = "UPDATE [Inventory] SET Clearance = @clearance" +
                                        ", SpecialPrice = 0 , LastActionDate = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@clearance", IsClearance);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        public static void UpdateInventorySpecialPrice(string ItemCode, double SpecialPrice)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    // The price is passed through RoundSell before it is stored, so the stored
                    // value is RoundSell's result, not the caller's figure.
                    SpecialPrice = RoundSell(SpecialPrice);
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string update = "UPDATE [Inventory] SET SpecialPrice = @special" +
                                        " , LastActionDate = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@special", SpecialPrice);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        public static void UpdateInventorySpecialPriceDates(string ItemCode, DateTime FromDate, DateTime ToDate)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // The two dates are stored as given. Nothing here checks that FromDate is
                        // on or before ToDate.
                        string update = "UPDATE [Inventory] SET SpecialPriceFromDate = @fromDate, " +
                                        "SpecialPriceToDate = @toDate , LastActionDate = GETDATE() " +
                                        " WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        // DateTime.MinValue is outside SQL Server's datetime range, so passing it
                        // raises a SqlException, which is swallowed below.
                        updateCMD.Parameters.AddWithValue("@fromDate", FromDate);
                        updateCMD.Parameters.AddWithValue("@toDate", ToDate);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        // ==================================
        // CONSIGNMENT INVENTORY OPERATIONS
        // ==================================
        // Functions specific to consignment inventory management

        /// <summary>
        /// Updates Consignment OnHand Quantity (ConsOHQty) for a specific inventory item.
        /// </summary>
        /// <param name="itemCode">Inventory item code to update.</param>
        /// <param name="qty">New ConsOHQty value.</param>
        /// <param name="reason">Business reason for accurate audit logging.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        /// <returns>True if updated successfully, false otherwise.</returns>
        /// <exception cref="SqlException">Thrown when database error occurs.</exception>
        public static bool UpdateInventoryQtyOHCons(string itemCode, double qty, string reason, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;
            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                string query = @"UPDATE [Inventory] 
                       SET [ConsOHQty] = @qty, 
                           LastActionDate = GETDATE() 
                       WHERE PartNumber = @code";
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);

                    int rowApplied = cmd.ExecuteNonQuery();
                    // Zero rows updated means no audit entry and a false return. The entry uses
                    // the same ActionType as the on-hand update, so the two are told apart only by
                    // context.
                    if (rowApplied > 0)
                    {
                        Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateOnHQty, itemCode,
                            AuditTrail.ObjectType.User, "", "", qty.ToString(), reason, conn);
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
                // Only dispose if WE opened it locally.
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
            // Reached only when no Inventory row matched itemCode.
            return false;
        }

        /// <summary>
        /// Gets OnHand Quantity for an inventory item from a specific warehouse.
        /// </summary>
        /// <param name="itemCode">Inventory item code to query.</param>
        /// <param name="warehouse">Warehouse code to query.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        /// <returns>OnHand quantity as double. Returns 0 if no data found.</returns>
        /// <exception cref="SqlException">Thrown when database error occurs.</exception>
        public static double GetInventoryWHOHQty(string itemCode, string warehouse, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;
            double result = 0;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                string query = @"SELECT OnHandQty 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse";
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first matching row is read. If duplicate part/warehouse rows
                        // exist, which one wins depends on server order. No row, or NULL, returns
                        // 0.
                        if (reader.Read() && !reader.IsDBNull(0))
                            result = Convert.ToDouble(reader.GetValue(0));
                    }
                }
                // Returns 0 both for "no row" and for "row with zero stock"; callers cannot tell
                // these apart.
                return result;
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Gets OnHand Quantity for an inventory item from InventoryWarehouse exactly ignoring the specific warehouse context.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of OnHandQty. May return 0 if not found.</returns>
        public static double GetInventoryWHOHQtyNoWH(string ItemCode)
        {
            double onhqty = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT OnHandQty from InventoryWarehouse where Partnumber = @code";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Every row is read but each one overwrites the last, so the result is the
                    // OnHandQty of whichever warehouse row the server returns last. There is no
                    // ORDER BY, so that row is not fixed. The result is not a total across
                    // warehouses.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value )
                            onhqty = 0;
                        else
                            onhqty = Convert.ToDouble(dr.GetValue(0));
                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
                // Database errors return 0, which is indistinguishable from genuine zero stock.
                return 0;
            }
            return onhqty;
        }

        /// <summary>
        /// Overload without warehouse filter that can share the caller's connection.
        /// Gets OnHand Quantity of the last InventoryWarehouse row read for the item.
        /// </summary>
        public static double GetInventoryWHOHQtyNoWH(string itemCode, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;
            double result = 0;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                string query = @"SELECT OnHandQty 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @ItemCode";
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Same last-row-wins rule as the other overload: no ORDER BY and no
                        // summing. A trailing NULL row resets the result to 0.
                        while (reader.Read())
                        {
                            if (reader.IsDBNull(0))
                                result = 0;
                            else
                                result = Convert.ToDouble(reader.GetValue(0));
                        }
                    }
                }
                return result;
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }


        /// <summary>
        /// Gets OnHand Quantity for an inventory item from a specific warehouse.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <param name="Warehouse">Warehouse code to query.</param>
        /// <param name="strConnString">Database connection string.</param>
        /// <returns>Value of OnHandQty. May return 0 if not found.</returns>
        public static double GetInventoryWHOHQty(string ItemCode, string Warehouse, string strConnString)
        {
            double onhqty = 0;
            try
            {

                // Uses the caller's connection string as given, without refreshing configuration.
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT OnHandQty from InventoryWarehouse where Partnumber = @code" +
                                   " AND WareHouse = @wh";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    cmd.Parameters.AddWithValue("@wh", Warehouse);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Last matching row wins if part/warehouse is duplicated. NULL, no row, or a
                    // SqlException all give 0.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                            onhqty = 0;
                        else
                            onhqty = Convert.ToDouble(dr.GetValue(0));
                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
                return 0;
            }
            return onhqty;
        }

        /// <summary>
        /// Gets OnHand Quantity for an inventory item from Inventory table.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of OnHandQty. May return 0 if not found.</returns>
        public static double GetInventoryOHQty(string ItemCode)
        {
            double onhqty = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT OnHandQty from Inventory where Partnumber = @code";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Reads the item-level Inventory figure, the one the roll-up methods write,
                    // not a warehouse figure.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                            onhqty = 0;
                        else
                            onhqty = Convert.ToDouble(dr.GetValue(0));
                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
                return 0;
            }
            return onhqty;
        }

        /// <summary>
        /// Gets Consignment OnHand Quantity for an inventory item from Inventory table.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of ConsOHQty. May return 0 if not found.</returns>
        public static double GetInventoryConsOHQty(string ItemCode)
        {
            double onhqty = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT ConsOHQty from Inventory where Partnumber = @code";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Item-level consignment figure, as written by UpdateInventoryQtyOHCons.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                            onhqty = 0;
                        else
                            onhqty = Convert.ToDouble(dr.GetValue(0));
                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
                return 0;
            }
            return onhqty;
        }

        /// <summary>
        /// Gets Consignment OnHand Quantity for an inventory item from a specific warehouse.
        /// </summary>
        /// <param name="itemCode">Inventory item code to query.</param>
        /// <param name="warehouse">Warehouse code to query.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        /// <returns>Consignment OnHand quantity as double. Returns 0 if no data found.</returns>
        /// <exception cref="SqlException">Thrown when database error occurs.</exception>
        public static double GetInventoryWHOHQtyCons(string itemCode, string warehouse, SqlConnection externalConn = null)
        {
            double qty = 0;
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                string query = @"SELECT ConsOHQty 
                       FROM InventoryWarehouse 
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse";
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Last matching row wins, and NULL gives 0.
                        while (dr.Read())
                        {
                            if (dr.IsDBNull(0))
                                qty = 0;
                            else
                                qty = dr.GetDouble(0);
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
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
            return qty;
        }

        /// <summary>
        /// Gets Consignment OnHand Quantity for an inventory item from InventoryWarehouse.
        /// Note: No warehouse filter is applied - returns the last record read.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of ConsOHQty. May return 0 if not found.</returns>
        public static double GetInventoryWHOHQtyConsNoWH(string ItemCode)
        {
            double qty = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT ConsOHQty from InventoryWarehouse where Partnumber = @code";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Last-row-wins with no ORDER BY: the value comes from one arbitrary
                    // warehouse, not a sum.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                            qty = 0;
                        else
                            qty = Convert.ToDouble(dr.GetValue(0));
                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
                // Errors return 0, the same as "no consignment stock".
                return 0;
            }
            return qty;
        }

        /// <summary>
        /// Updates OnOrder Quantity for an inventory item.
        /// OnOrder quantity represents items ordered from supplier but not yet received.
        /// Records change in audit trail with 'Inventory' reason.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to update.</param>
        /// <param name="ThisQty">New OnOrderQty value.</param>
        public static void UpdateInventoryOOQty(string ItemCode, double ThisQty)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string update = "UPDATE [Inventory] SET [OnOrderQty] = @qty" +
                                        ", LastActionDate = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@qty", ThisQty);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }

                    // Logged even when no Inventory row matched, because the row count is not
                    // checked. It is written on a separate connection after the update, with a
                    // fixed reason of "Inventory".
                    Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                                 AuditTrail.ActionType.InvUpdateOnOrderQty, ItemCode,
                                 AuditTrail.ObjectType.User, "", "", ThisQty.ToString(), "Inventory", null);
                }
                catch (SqlException)
                {
                    // A SqlException from either the update or the audit write is swallowed. If
                    // the update succeeded but the log write failed, the quantity changes without
                    // an audit entry.
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        /// <summary>
        /// Updates Quantity Adjust for an inventory item by warehouse (DEPRECATED).
        /// Uses QtyAdjustThisCC field which is belongs to legacy stock taking system.
        /// </summary>
        /// <param name="InvID">Inventory item ID to update.</param>
        /// <param name="QtyAdjust">New QtyAdjust value.</param>
        public static void UpdateInventoryWarehouseQtyAdjust(int InvID, double QtyAdjust,double ThisQty)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                string SetP = PubClass.PThisPeriod;

                // One-character periods are zero-padded to two digits, so "7" becomes "07". Longer
                // values pass through unchanged. A null period throws NullReferenceException here,
                // and that is not caught by the SqlException handlers.
                if (SetP.Length < 2)
                {
                    SetP = "0" + SetP;
                }

                // Same period-to-column rule as the ID overload: "3" becomes [QtyAdjustThis03].
                string THISP = "QtyAdjustThis" + SetP;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // The column name is built from the period text and spliced into the
                        // statement, so only the period, never the quantities, forms part of the
                        // SQL. Period "3" targets [QtyAdjustThis03]. If that column does not
                        // exist, the SqlException is swallowed below and nothing is written.
                        // QtyAdjustLast is overwritten with ThisQty, while the period column
                        // accumulates @adjust. If the period column holds NULL, NULL + @adjust
                        // stays NULL in SQL Server.
                        string update = "UPDATE [InventoryWarehouse] SET [QtyAdjustLast] = @thisQty, ["+THISP+"]  = ([" + THISP + "] + @adjust) WHERE  [ID] = @id";

                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@thisQty", ThisQty);
                        updateCMD.Parameters.AddWithValue("@adjust", QtyAdjust);
                        updateCMD.Parameters.AddWithValue("@id", InvID);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        /// <summary>
        /// Updates Quantity Adjust for an inventory item by warehouse (DEPRECATED).
        /// Uses QtyAdjustThisCC field which is belongs to legacy stock taking system.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to update.</param>
        /// <param name="QtyAdjust">New QtyAdjust value.</param>
        public static void UpdateInventoryWarehouseQtyAdjust(string ItemCode, double QtyAdjust,double ThisQty)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                string SetP = PubClass.PThisPeriod;

                if (SetP.Length < 2)
                {
                    SetP = "0" + SetP;
                }

                string THISP = "QtyAdjustThis" + SetP;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // This overload matches on PartNumber only, so every warehouse row for the
                        // item gets the same QtyAdjustLast and the same added adjustment.
                        string update = "UPDATE [InventoryWarehouse] SET [QtyAdjustLast] = @thisQty, [" + THISP + "]  = ([" + THISP + "] + @adjust) WHERE  PartNumber = @code";
                        
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@thisQty", ThisQty);
                        updateCMD.Parameters.AddWithValue("@adjust", QtyAdjust);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    return;
                }
            }
            catch (SqlException)
            {
                return;
            }
        }

        /// <summary>
        /// Updates OnHand Quantity for an inventory item from a specific warehouse.
        /// Adjusts stock level by addition or subtraction based on operation type.
        /// Records change in audit trail with the given reason.
        /// </summary>
        /// <param name="itemCode">Inventory item code to update.</param>
        /// <param name="qty">Quantity to add or subtract.</param>
        /// <param name="warehouse">Warehouse code to update.</param>
        /// <param name="op">Operation type: "+" for add, "-" for subtract.</param>
        /// <param name="reason">Business reason for accurate audit logging.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        /// <returns>True if update succeeded, false otherwise.</returns>
        /// <exception cref="SqlException">Thrown when database error occurs.</exception>
        public static bool UpdateInventoryWarehouseQtyOH(string itemCode, double qty, string warehouse, string op, string reason, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                // The pre-update quantity is captured only for the audit "from" value, and it is
                // read before the increment is applied.
                double From = GetInventoryWHOHQty(itemCode, warehouse, externalConn);
                
                // UPDATE statement sums incremental changes
                // Note: Incremental updates assume database is already in sync.
                string query = @"UPDATE InventoryWarehouse
                       SET OnHandQty = OnHandQty + @Qty
                       WHERE PartNumber = @ItemCode AND Warehouse = @Warehouse";

                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    // The sign is applied to the parameter value, not to the statement text. qty 5
                    // with op "-" sends @Qty = -5, and OnHandQty 12 becomes 7. Any op other than
                    // "-" adds, and the audit entry records op + qty as given, for example "-5" or
                    // "+5".
                    cmd.Parameters.AddWithValue("@Qty", op == "-" ? -qty : qty);
                    cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse);

                    // The increment is done inside the UPDATE, so a concurrent change between the
                    // read above and this statement is not lost from the stock figure. It shows
                    // only as a stale "from" value in the audit entry.
                    int rowsAffected = cmd.ExecuteNonQuery();
                    if (rowsAffected > 0)
                    {
                        Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                                AuditTrail.ActionType.InvUpdateWHOnHandQty, itemCode,
                                AuditTrail.ObjectType.User, warehouse, From.ToString(), op + qty.ToString(), reason, conn);
                    }
                    // False means no row exists for this part/warehouse pair. No row is inserted,
                    // so a new warehouse needs its row created elsewhere first.
                    return rowsAffected > 0;
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Updates Consignment OnHand Quantity for an inventory item from a specific warehouse.
        /// Adjusts stock level by addition or subtraction based on operation type.
        /// Records change in audit trail with the given reason.
        /// </summary>
        /// <param name="itemCode">Inventory item code to update.</param>
        /// <param name="qty">Quantity to add or subtract.</param>
        /// <param name="warehouse">Warehouse code to update.</param>
        /// <param name="addOrMinus">Operation type: "+" for add, "-" for subtract.</param>
        /// <param name="reason">Business reason for accurate audit logging.</param>
        /// <param name="externalConn">
        /// Optional open SqlConnection/SqlTransaction context.
        /// When passed, the operation participates in the caller's transaction
        /// and does NOT close or dispose the connection internally.
        /// </param>
        /// <returns>True if update succeeded, false otherwise.</returns>
        /// <exception cref="SqlException">Thrown when database error occurs.</exception>
        public static bool UpdateInventoryWarehouseQtyOHCons(
            string itemCode,
            double qty,
            string warehouse,
            string addOrMinus,
            string reason,
            SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;

            try
            {
                if (conn == null)
                {
                    string connectionStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connectionStr);
                    conn.Open();
                    shouldCloseConnection = true;
                }

                // The old consignment quantity is read on the same connection before the update,
                // for the audit "from" value. Its GetDouble call means a non-float column throws
                // here, before anything is written.
                double From = GetInventoryWHOHQtyCons(itemCode, warehouse, conn);
                
                // Only "+" or "-" may reach the statement text
                string sqlOperator = addOrMinus == "-" ? "-" : "+";

                // Note: Incremental updates assume database is already in sync.
                string query = string.Format(@"UPDATE [InventoryWarehouse] 
                        SET [ConsOHQty] = [ConsOHQty] {0} @qty, 
                            DateOHUpdated = GETDATE() 
                        WHERE PartNumber = @code AND WareHouse = @wh", sqlOperator);
                
                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    // qty is sent unsigned; the direction comes only from the spliced operator. A
                    // negative qty with "-" therefore increases ConsOHQty. For example, qty -3
                    // with "-" gives 10 - (-3) = 13.
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@code", itemCode);
                    // The warehouse is trimmed for matching, but the untrimmed value goes into the
                    // audit entry, so "WH1 " updates row WH1 and logs "WH1 ".
                    cmd.Parameters.AddWithValue("@wh", warehouse.Trim());
                    
                    int rowsAffected = cmd.ExecuteNonQuery();
                    if (rowsAffected > 0)
                    {
                        Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                            AuditTrail.ActionType.InvUpdateWHOnHandQty, itemCode,
                            AuditTrail.ObjectType.User, warehouse, From.ToString(), addOrMinus + qty.ToString(), reason, conn);
                        // true only when a row matched and the audit entry was written. No
                        // matching row falls through to false.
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
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Updates OnHand Quantity for an inventory item from a specific warehouse with setting to a specific value.
        /// Sets OnHandQty to the specified ThisQty value (replaces existing quantity, doesn't add).
        /// Records change in audit trail with 'Inventory' reason including warehouse code.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to update.</param>
        /// <param name="ThisQty">New OnHandQty value to set.</param>
        /// <param name="Warehouse">Warehouse code to update.</param>
        /// <param name="Reason">Business reason for accurate audit logging.</param>
        public static void UpdateInventoryWarehouseQtyOHSETA(string ItemCode, double ThisQty, string Warehouse, string Reason)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                // The previous quantity is read on its own connection before the update connection
                // opens, so it is a snapshot, not read atomically with the overwrite. It is used
                // only as the audit "from" value.
                double From = GetInventoryWHOHQty(ItemCode, Warehouse, (SqlConnection)null);
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Overwrites OnHandQty rather than adding to it. The item-level Inventory
                        // total is not rolled up here; UpdateInventoryQtyFromWarehouse does that.
                        string update = "UPDATE [InventoryWarehouse] SET [OnHandQty] =  @qty" +
                                        " , DateOHUpdated = GETDATE() WHERE  PartNumber = @code" +
                                        " AND WareHouse = @wh";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@qty", ThisQty);
                        updateCMD.Parameters.AddWithValue("@code", ItemCode);
                        updateCMD.Parameters.AddWithValue("@wh", Warehouse);
                        updateCMD.ExecuteNonQuery();
                        conn.Close();
                    }
                    // Logged even if no warehouse row matched, because the row count is not
                    // checked. The Reason parameter is not used; the logged reason is always
                    // "Inventory".
                    Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.User,
                                AuditTrail.ActionType.InvSetWHOnHandQty, ItemCode,
                                AuditTrail.ObjectType.User, Warehouse, From.ToString(), ThisQty.ToString(),
                                "Inventory", null);
                }
                catch (SqlException)
                {
                    // A SqlException from the update or the audit write is swallowed, so the
                    // caller cannot tell whether the quantity was set.
                    return;
                }


            }
            catch (SqlException)
            {
                return;
            }
        }

    }
}
