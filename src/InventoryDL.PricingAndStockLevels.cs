/*
 * Writes pricing and stock fields of the Inventory and InventoryWarehouse tables and reads on-hand
 * and consignment quantities back, mostly opening a fresh SQL Server connection from the
 * configured connection string per call. Update methods run one parameterised UPDATE keyed by part
 * number or row ID, and those touching Inventory stamp LastActionDate with the server clock. Read
 * methods run a SELECT and return the value of the last row read, mapping NULL or no row to 0.
 * Most methods swallow SqlException and fall back to 0 or a silent return; the connection-sharing
 * overload rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Configuration;


namespace EldaRia
{
    public static partial class InventoryDL
    {
        // ====================================================
        // INVENTORY MANAGEMENT OPERATIONS
        // ====================================================
        // Functions for updating inventory quantities, pricing, and stock levels









        public static void UpdateInventoryClearance(string ItemCode, int IsClearance)
        {
            // Failures are absorbed: both the inner and outer handlers catch SqlException and
            // return, so the caller cannot tell a failed update from a successful one. Only
            // SqlException is caught, so any other exception, such as one from a missing
            // configuration entry, reaches the caller.
            try
            {
                // RefreshSection re-reads connectionStrings from the configuration file on each
                // call, so an edited connection string takes effect on the next call without a
                // restart.
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Setting the clearance flag, whether on or off, also resets SpecialPrice
                        // to 0, so a special price must be set again afterwards with
                        // UpdateInventorySpecialPrice. A part number matching no row updates
                        // nothing and raises no error; matching several rows updates them all.
                        string update = "UPDATE [Inventory] SET Clearance = @clearance" +
                                        ", SpecialPrice = 0 , LastActionDate = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        // AddWithValue infers the SQL type from the .NET value, so IsClearance
                        // goes as int and ItemCode as nvarchar.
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

        /// <summary>
        /// Sets the special price without touching Clearance; because UpdateInventoryClearance
        /// zeroes SpecialPrice, calling it after this method wipes the price set here.
        /// </summary>
        public static void UpdateInventorySpecialPrice(string ItemCode, double SpecialPrice)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    // The price passes through RoundSell before it is stored, so the stored value
                    // is RoundSell's result rather than the argument as passed.
                    SpecialPrice = RoundSell(SpecialPrice);
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Only SpecialPrice and LastActionDate change; the validity window is
                        // written separately by UpdateInventorySpecialPriceDates, so setting a
                        // price leaves any existing dates in place.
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

        /// <summary>
        /// Writes the special-price date range on every Inventory row whose PartNumber matches;
        /// like the other updates it reports neither success nor a missing row.
        /// </summary>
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

                        // Both dates are stored as passed, time-of-day included; nothing here
                        // checks that FromDate precedes ToDate.
                        string update = "UPDATE [Inventory] SET SpecialPriceFromDate = @fromDate, " +
                                        "SpecialPriceToDate = @toDate , LastActionDate = GETDATE() " +
                                        " WHERE  PartNumber = @code";
                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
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
        /// Gets OnHand Quantity for an inventory item from InventoryWarehouse exactly ignoring the specific warehouse context.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of OnHandQty. May return 0 if not found.</returns>
        public static double GetInventoryWHOHQtyNoWH(string ItemCode)
        {
            // Starts at 0 so an item with no InventoryWarehouse row returns 0, the same as a NULL
            // quantity or a SqlException; callers cannot tell these cases apart.
            double onhqty = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    // No warehouse filter: an item stocked in several warehouses yields several
                    // rows, and the loop keeps only the last one read, whose order SQL Server does
                    // not fix without ORDER BY.
                    string query = "SELECT OnHandQty from InventoryWarehouse where Partnumber = @code";
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@code", ItemCode);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Each row overwrites onhqty rather than adding to it, so rows 5, NULL, 3 give
                    // 3 while rows 5, NULL give 0.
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
            // A call with only an item code binds to the one-parameter overload above, since C#
            // prefers the candidate needing no default argument, so this body runs only when a
            // connection argument is written, even a null one. A supplied connection is used as
            // is, must already be open, and is never closed here, leaving its owner in control.
            SqlConnection conn = externalConn;
            bool shouldCloseConnection = false;
            double result = 0;

            try
            {
                // Only a connection created here sets shouldCloseConnection, which the finally
                // block checks so it disposes its own connection and never the caller's. Unlike
                // the one-argument method, this path does not refresh the configuration section.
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
                        // As in the other overload, the last row read wins, NULL maps to 0, and an
                        // item without rows returns 0.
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
                // SqlException is rethrown rather than turned into 0, so callers of this overload
                // see database failures, while the finally block still disposes a connection it
                // opened.
                throw;
            }
            finally
            {
                if (shouldCloseConnection && conn != null)
                    conn.Dispose();
            }
        }




        /// <summary>
        /// Gets Consignment OnHand Quantity for an inventory item from Inventory table.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of ConsOHQty. May return 0 if not found.</returns>
        public static double GetInventoryConsOHQty(string ItemCode)
        {
            // The value comes from the Inventory table rather than per-warehouse rows; if several
            // rows match, the last one read is returned.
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
        /// Gets Consignment OnHand Quantity for an inventory item from InventoryWarehouse.
        /// Note: No warehouse filter is applied - returns the last record read.
        /// </summary>
        /// <param name="ItemCode">Inventory item code to query.</param>
        /// <returns>Value of ConsOHQty. May return 0 if not found.</returns>
        public static double GetInventoryWHOHQtyConsNoWH(string ItemCode)
        {
            // Same read pattern as GetInventoryWHOHQtyNoWH but on ConsOHQty of InventoryWarehouse:
            // the last row read wins, and NULL, no row and SqlException all give 0.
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
                return 0;
            }
            return qty;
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
                // The period string from AppSession selects which column receives the adjustment;
                // a value of two or more characters is used unpadded. A null period would throw at
                // Length, which neither SqlException handler catches.
                string SetP = AppSession.ThisPeriod;

                if (SetP.Length < 2)
                {
                    SetP = "0" + SetP;
                }

                // The padded period picks the column: "3" becomes [QtyAdjustThis03].
                string THISP = "QtyAdjustThis" + SetP;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // The column name is concatenated into the SQL because parameters cannot
                        // name columns, while the values stay parameterised. QtyAdjustLast is
                        // overwritten with ThisQty but the period column accumulates: 10 plus an
                        // adjustment of 4 stores 14, and a NULL column stays NULL since NULL + 4
                        // is NULL in SQL.
                        string update = "UPDATE [InventoryWarehouse] SET [QtyAdjustLast] = @thisQty, ["+THISP+"]  = ([" + THISP + "] + @adjust) WHERE  [ID] = @id";

                        SqlCommand updateCMD = new SqlCommand(update, conn);
                        updateCMD.CommandType = CommandType.Text;
                        updateCMD.Parameters.AddWithValue("@thisQty", ThisQty);
                        updateCMD.Parameters.AddWithValue("@adjust", QtyAdjust);
                        // Rows are chosen by InventoryWarehouse ID, so only the row with that ID
                        // changes, unlike the item-code overload.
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
                string SetP = AppSession.ThisPeriod;

                if (SetP.Length < 2)
                {
                    SetP = "0" + SetP;
                }

                // Same padding as the ID overload: a period of "7" becomes "07" and the column is
                // QtyAdjustThis07.
                string THISP = "QtyAdjustThis" + SetP;
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Keyed by PartNumber, this updates every InventoryWarehouse row of the
                        // item, so each warehouse's period column gets the full QtyAdjust and
                        // QtyAdjustLast is set to ThisQty; with two warehouses an adjustment of 4
                        // adds 4 to both.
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




    }
}
