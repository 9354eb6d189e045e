/*
 * Static helpers for the StockList class, each opening its own SqlConnection from the named
 * connection string, running one parameterised SQL statement, and closing the connection again.
 * The reads return an item's warehouse, inventory type and supplier, a supplier's international
 * flag, whether stock take or stock list rows exist, and the invoiced quantity of a part since a
 * date. The writes add to counted or required quantities, recompute the variance, set the supplier
 * and ordered flag, delete stock list rows, and insert purchase order headers and lines. No state
 * is kept between calls, and null string arguments are sent as empty strings. UpdateStockTakeVar
 * reads whatever CountQty holds when it runs, so it reflects only the count additions already made
 * by UpdateStockTakeQty.
 */
using System;
using System.Linq;

namespace EldaRia {
    public static partial class StockList {
        /// <summary>
        /// Returns the WareHouse of the first InventoryWarehouse row for the item. Returns "" when
        /// there is no row or the value is NULL; a SqlException from the query reaches the caller.
        /// </summary>
        public static string GetItemWarehouse(string ItemCode)
        {
            // Stays "" when the reader returns no rows. A NULL also gives "", because
            // DBNull.ToString() is empty.
            string sResult = "";

            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // RefreshSection makes the next read go to the configuration file again, so a changed
            // connection string is used without a restart. If the key is absent the indexer yields
            // null and .ConnectionString throws a NullReferenceException here, outside the try.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // The using block disposes the connection when the block ends, both on return and
                // when the query throws.
                using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    //Read required record
                    c.Open();      
                    // The item code goes in as a parameter rather than text in the SQL, so quotes
                    // or other SQL characters in it are matched literally.
                    string strSql = "SELECT WareHouse from InventoryWarehouse where Partnumber = @ItemCode";                     
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // A null item code is searched as the empty string, so it can only match rows
                    // whose Partnumber is empty. Passing null itself to AddWithValue would leave
                    // the parameter without a value.
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    // The reader is read to the end even though only one value is kept.
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // i counts the rows read so far; only the row read when it is 0 is stored.
                    int i = 0;
                    while (rdr.Read())
                    {
                        // Example: rows "A1" then "B2" give "A1". With no ORDER BY the server
                        // decides which row comes first, so with several rows the choice can vary.
                        if (i == 0)
                        { sResult = rdr.GetValue(0).ToString(); }

                        // Counting on after the first row keeps the later rows from overwriting
                        // sResult.
                        i += 1;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // A bare throw rethrows the same SqlException with its original stack trace; any
                // other exception type never reaches this handler.
                throw;
            }
            // Reached only after the using block has closed the connection.
            return sResult;
        }

        /// <summary>
        /// Same pattern as GetItemWarehouse, reading InventoryType from Inventory. It returns ""
        /// for no row or NULL, and passes a SqlException on.
        /// </summary>
        public static string GetItemType(string ItemCode)
        {
            // Same defaults as GetItemWarehouse: "" for no row, and a NULL column also becomes ""
            // through DBNull.ToString().
            string sResult = "";

            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // A missing connection string key throws here as a NullReferenceException, before the
            // try.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // Disposed at the end of the block whatever happens inside.
                using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    //Read required record
                    c.Open();                    
                    // Reads from Inventory rather than InventoryWarehouse, but the match on
                    // Partnumber works the same way.
                    string strSql = "SELECT InventoryType from Inventory where Partnumber = @ItemCode";                     
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // A null item code is matched as "", the same as in the other lookups.
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    // All rows are read; only the first one is kept.
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // Row counter used only to tell the first row from the rest.
                    int i = 0;
                    while (rdr.Read())
                    {
                        // Only the first row's InventoryType is stored. Which row comes first is
                        // not fixed, because the query has no ORDER BY.
                        if (i == 0)
                        { sResult = rdr.GetValue(0).ToString(); }

                        // Later rows still advance the counter and are skipped.
                        i += 1;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Rethrows the original SqlException unchanged.
                throw;
            }
            // "" means either no Inventory row for the part or a NULL InventoryType; callers
            // cannot tell these apart.
            return sResult;
        }



        //Stocktake*************************************************
        public static Boolean IsInStockTake(string Barcode, string Warehouse, string Period)
        {
            // A failed query throws its SqlException to the caller, so false means "not in the
            // stock take".
            Boolean bResult = false;

            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // Same configuration lookup as the other methods. It runs on every call, so each call
            // pays for a configuration refresh.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // A new connection for this one check, disposed when the block ends.
                using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    //Read required record
                    c.Open();
                    // The row is identified by all three keys together; a match on two of them
                    // alone returns nothing.
                    string strSql = "SELECT * from Stocktake where Barcode = @Barcode AND StockTakePeriod = @Period AND Warehouse = @Warehouse";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Each null key is sent as "", so a call with a null period looks only for
                    // rows with an empty StockTakePeriod.
                    cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                    cmd.Parameters.AddWithValue("@Period", Period ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    // Only the existence of a row matters here, not its columns.
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // The result is set to false again just before the rows are read.
                    bResult = false;
                    while (rdr.Read())
                    {
                        // Any row makes the result true. Two duplicate rows give the same true as
                        // one.
                        bResult = true;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
            // true only when at least one Stocktake row matched all three keys.
            return bResult;
        }

        /// <summary>
        /// Adds ThisQty to the counted quantity of the matching stock take rows. A negative ThisQty
        /// lowers the count.
        /// </summary>
        public static void UpdateStockTakeQty(string Barcode, string Warehouse, string Period, double ThisQty)
        {
            // The outer handler catches only SqlException and rethrows it, like the inner one.
            try
            {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // Read inside the outer try, but a missing key throws NullReferenceException,
                // which neither handler catches.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {               
                    // One connection per update. Several counts for the same barcode therefore run
                    // as separate statements, each adding to the stored value in turn.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stocktake record
                        c.Open();                    
                        // Example: CountQty 5 and ThisQty 3 store 8, and a second call with 2
                        // stores 10. A NULL CountQty stays NULL, because NULL + 3 is NULL in SQL.
                        // If no row matches, nothing is changed and no error is raised.
                        string strSql = "UPDATE [StockTake] SET [CountQty] = CountQty + @ThisQty where Barcode = @Barcode AND StockTakePeriod = @Period AND Warehouse = @Warehouse";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // A double parameter is sent as a SQL float, so fractional quantities such
                        // as 0.5 are kept.
                        myCommand.Parameters.AddWithValue("@ThisQty", ThisQty);
                        // Null keys become "" and then match only rows with empty key values.
                        myCommand.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        myCommand.Parameters.AddWithValue("@Period", Period ?? "");
                        myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                        // A SqlException is rethrown by the inner handler and again by the outer
                        // one, so a failed update reaches the caller.
                        myCommand.ExecuteNonQuery();
                        // The explicit Close and the later Dispose both release the connection.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Recomputes the stored variance of the matching stock take rows from their current count
        /// and on-hand quantities.
        /// </summary>
        public static void UpdateStockTakeVar(string Barcode, string Warehouse, string Period)
        {
            // Same double rethrow of SqlException as UpdateStockTakeQty.
            try
            {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // A missing key throws before any SQL is run.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    // A separate connection from the one used for the count updates.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stocktake record
                        c.Open();                    
                        // Example: CountQty 8 and OnHandQty 10 store a Variance of -2. If either
                        // column is NULL, Variance becomes NULL. The value is a snapshot, so
                        // counts added later leave it stale until this runs again.
                        string strSql = "UPDATE [StockTake] SET [Variance] = CountQty - OnHandQty where Barcode = @Barcode AND StockTakePeriod = @Period AND Warehouse = @Warehouse";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // No quantity parameter is needed, because the SQL computes everything
                        // from the row's own columns.
                        myCommand.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        myCommand.Parameters.AddWithValue("@Period", Period ?? "");
                        myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                        // If no row matches, this updates nothing and raises no error.
                        myCommand.ExecuteNonQuery();
                        // The connection is released here and again by the using block.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }




        //StockList*************************************************
        public static Boolean IsInStockListFull(string Barcode, string StockList, string Location)
        {
            // Existence test on StockListFull keyed by barcode, list and location. A query error
            // reaches the caller.
            Boolean bResult = false;

            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // Configuration lookup as in the other methods. A missing key fails here, outside the
            // try.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // A fresh connection that is disposed at the end of the block.
                using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    //Read required record
                    c.Open();
                    // All three keys must match. The same barcode in a different location or list
                    // counts as absent.
                    string strSql = "SELECT * from StockListFull where Barcode = @Barcode AND StockList = @StockList AND Location = @Location";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Null arguments are searched as "", not as NULL.
                    cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                    cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    // Only whether a row exists is used; the selected columns are ignored.
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // Reset before the rows are read; it is true only when at least one row comes
                    // back.
                    bResult = false;
                    while (rdr.Read())
                    {
                        // One row or many give the same true.
                        bResult = true;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            { throw;
            }
            // Returns false when the barcode, list and location match no row.
            return bResult;
        }

        /// <summary>
        /// Same existence test as IsInStockListFull, but keyed by part number and list, with no
        /// location. A row in any location makes it true.
        /// </summary>
        public static Boolean IsInStockListFullPN(string PartNumber, string StockList)
        {
            // false unless a row is found; a SqlException reaches the caller instead of a false.
            Boolean bResult = false;

            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // Connection string read fresh from configuration on each call.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // One short-lived connection per call.
                using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    //Read required record
                    c.Open();                   
                    // Without a Location condition, one part held in three locations still gives a
                    // single true.
                    string strSql = "SELECT * from StockListFull where PartNumber = @PartNumber AND StockList = @StockList";
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // A null part number or list is matched as "".
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
                    // Rows are read only to see whether any exist.
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // Set again to false just before the loop.
                    bResult = false;
                    while (rdr.Read())
                    {
                        // Set on every row; duplicates make no difference.
                        bResult = true;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            { throw;
            }
            // true means at least one location row exists for the part in that list.
            return bResult;
        }

        /// <summary>
        /// Adds ThisQty to ReqHandQty of the row for one barcode, list and location.
        /// </summary>
        public static void UpdateStockListFullQty(string Barcode, string StockList, string Location, double ThisQty)
        {
            // Outer and inner handlers both rethrow SqlException unchanged.
            try
            {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // A missing configuration key throws NullReferenceException, which these handlers
                // do not catch.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    // A separate connection for each increment.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stock list record
                        c.Open();                    
                        // Example: ReqHandQty 4 and ThisQty 6 store 10. A NULL ReqHandQty stays
                        // NULL. No matching row means no change and no error.
                        string strSql = "UPDATE [StockListFull] SET [ReqHandQty] = ReqHandQty + @ThisQty where Barcode = @Barcode AND StockList = @StockList AND Location = @Location";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // The double is sent as a SQL float.
                        myCommand.Parameters.AddWithValue("@ThisQty", ThisQty);
                        // Null keys become "" and then match only empty key values.
                        myCommand.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                        myCommand.Parameters.AddWithValue("@Location", Location ?? "");
                        // The number of affected rows is not read, so a barcode that is not on the
                        // list passes silently.
                        myCommand.ExecuteNonQuery();
                        // Explicit close before the using block disposes the connection.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the SqlException from the update.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // Rethrows again, so the caller sees the original SqlException.
                throw;
            }
    }

    /// <summary>
    /// Unlike UpdateStockListFullQty, this overwrites ReqHandQty instead of adding to it, and does
    /// so for every location of the part in the list.
    /// </summary>
    public static void UpdateStockListFullQtyPN(string PartNumber, string StockList, double ThisQty)
    {
        // Same nested SqlException rethrow as the other updates.
        try
        {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // Read before the inner try; a missing key is not caught here.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
            {
                    // New connection per call, disposed at the end of the block.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stock list record
                        c.Open();                    
                        // Example: a part with two location rows at 4 and 7 and ThisQty 10 ends
                        // with both rows at 10. If no row matches, nothing changes.
                        string strSql = "UPDATE [StockListFull] SET [ReqHandQty] = @ThisQty where PartNumber = @PartNumber AND StockList = @StockList";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // Sent as a SQL float, so a fractional quantity is stored as given.
                        myCommand.Parameters.AddWithValue("@ThisQty", ThisQty);
                        // A null part number is matched as "".
                        myCommand.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                        myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                        // The affected row count is ignored.
                        myCommand.ExecuteNonQuery();
                        // Closed here and disposed again by using.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the SqlException unchanged.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // The outer rethrow passes the same exception to the caller.
                throw;
            }
    }

    /// <summary>
    /// Deletes from the StockList table, not from StockListFull, the rows matching barcode, list
    /// and location.
    /// </summary>
    public static void DeleteStockList(string Barcode, string StockList, string Location)
    {
        // A SqlException from the delete is rethrown twice and reaches the caller.
        try
        {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // Connection string refreshed and read just as in the other methods.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
            {
                    // One connection for the single delete.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Delete stock list record
                        c.Open();                    
                        // Every matching row is removed, duplicates included. If nothing matches,
                        // no error is raised.
                        string strSql = "DELETE From [StockList]  where Barcode = @Barcode AND StockList = @StockList AND Location = @Location";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // Null keys become "", so a null location deletes only rows with an empty
                        // Location.
                        myCommand.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                        myCommand.Parameters.AddWithValue("@Location", Location ?? "");
                        // Runs as a single statement without an explicit transaction.
                        myCommand.ExecuteNonQuery();
                        // Closed, then disposed by the using block.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the delete's SqlException.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // Passes the exception on to the caller.
                throw;
            }
    }

    /// <summary>
    /// Removes every StockListFull row for the part in the given list, in all locations.
    /// </summary>
    public static void DeleteStockListFULL(string PartNumber, string StockList)
    {
        // Same nested SqlException rethrow pattern.
        try
        {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // Lookup of the configured connection string.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
            {
                    // Connection scoped to this delete.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Delete stock list record
                        c.Open();                    
                        // Example: a part stocked in three locations of one list loses all three
                        // rows. Rows for the same part in other lists are kept.
                        string strSql = "DELETE From [StockListFull]  where PartNumber = @PartNumber AND StockList = @StockList";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // A null part number deletes only rows with an empty PartNumber.
                        myCommand.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                        myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                        // The deleted row count is not checked.
                        myCommand.ExecuteNonQuery();
                        // Released here and again at the end of using.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the SqlException.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // The caller receives the original exception.
                throw;
            }
    }


    /// <summary>
    /// Returns the total invoiced quantity of an item on closed invoices from FromDate onwards, as
    /// an int.
    /// </summary>
    public static int GetActQty(string ItemCode, DateTime FromDate)
    {
            //Declare the Results variable
            int iResult = 0;
            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        // A missing configuration key throws here, before the try.
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
        // Only SqlException is handled, and it is rethrown.
        try
        {
            // The connection is used for this single aggregate query.
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                //Read required record
                c.Open();                                 
                // ClosedDate >= @FromDate includes invoices closed exactly at FromDate. Because
                // SUM has no GROUP BY, exactly one row comes back, and it is NULL when no lines
                // match.
                string strSql = "SELECT SUM(InvoiceLine.Quantity) AS Quantity FROM InvoiceLine INNER JOIN InvoiceHeader ON InvoiceLine.InvoiceNumber = InvoiceHeader.InvoiceNumber WHERE (InvoiceLine.PartNumber = @ItemCode) AND (InvoiceHeader.TransactionClosed = 1) AND (InvoiceHeader.ClosedDate >= @FromDate) ";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                // A null item code is searched as "".
                cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                // A DateTime is sent as SQL datetime. A date before 1753, such as
                // DateTime.MinValue, is outside that type's range and fails when the command runs.
                cmd.Parameters.AddWithValue("@FromDate", FromDate);
                // The loop below runs once for the single aggregate row.
                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // A NULL sum, meaning no matching lines, gives 0.
                    if ((rdr.GetValue(0) == DBNull.Value))
                        {iResult = 0;}
                    else
                        {iResult = Convert.ToInt32(rdr.GetValue(0));}
                }
            }
        }
        catch (System.Data.SqlClient.SqlException)
        {
            // Rethrows the query's SqlException.
            throw;
        }
        // Returns 0 for no sales or a NULL sum; a SqlException has reached the caller.
        return iResult;
    }

    /// <summary>
    /// Returns the Supplier of the item as text. The default is "0", not "", both when the value is
    /// NULL and when there is no row; a failed query throws. Callers compare against "0" to mean
    /// "no supplier".
    /// </summary>
    public static string GetSupplier(string ItemCode)
    {
            //Declare the Results variable
            string sResult = "0";
        //Connect to database
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // Same configuration read as the other lookups.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
        // Catches SqlException only to rethrow it.
        try
        {
            // A new connection for this read.
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                //Read required record
                c.Open();                                          
                // The Supplier column of Inventory for the part. A numeric column comes back as
                // its ToString text, for example 12 becomes "12".
                string strSql = "SELECT Supplier FROM Inventory  WHERE PartNumber = @ItemCode";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                // A null item code matches only parts with an empty PartNumber.
                cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                // Every row is read.
                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                // Unlike GetItemWarehouse, each row overwrites sResult, so with duplicate parts
                // the last row read is returned.
                while (rdr.Read())
                {
                    // A NULL supplier becomes "0", the same value as when no row is found.
                    if ((rdr.GetValue(0) == DBNull.Value))
                        {sResult = "0";}
                    else
                        {sResult = rdr.GetValue(0).ToString();}
                }
            }
        }
        catch (System.Data.SqlClient.SqlException)
        {
            // Rethrows the SqlException.
            throw;
        }
        // Either the supplier text or "0".
        return sResult;
    }

    /// <summary>
    /// Returns IsInternational for the supplier. It is false when the supplier is not found; a
    /// SqlException reaches the caller.
    /// </summary>
    public static Boolean IsSupplierInternational(string SuppNumber)
    {
            //Declare the Results variable
            Boolean bResult = false;
        //Connect to database
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        // Connection string read fresh before the try.
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
        // Only SqlException is handled here.
        try
        {
            // A new connection per lookup.
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                //Read required record
                c.Open();                                   
                // Looks the supplier up by SupplierNumber in the Supplier table.
                string strSql = "SELECT IsInternational FROM Supplier WHERE SupplierNumber = @SuppNumber";
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, c);
                    cmd.CommandType = System.Data.CommandType.Text;
                // A null supplier number is searched as "". A "0" returned by GetSupplier is
                // searched as a normal value.
                cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                // With no rows the loop never runs and bResult stays false.
                System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                        // GetBoolean needs a bit column; a NULL reads as false. With duplicate
                        // suppliers, the last row wins.
                        bResult = !rdr.IsDBNull(0) && rdr.GetBoolean(0);
                }
            }
        }
        catch (System.Data.SqlClient.SqlException)
        {
            // An InvalidCastException from GetBoolean is not a SqlException and goes straight to
            // the caller; a SqlException is rethrown here.
            throw;
        }
        // false when the supplier is unknown, the flag is NULL, or the flag is 0.
        return bResult;
    }

    /// <summary>
    /// Sets SupplierID on every StockListFull row for the part, in all stock lists and locations.
    /// </summary>
    public static void UpdateStockListFullSupplierID(string ItemCode, string SupplierID)
    {
        // Nested handlers that both rethrow SqlException.
        try
        {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // A missing key throws outside both handlers.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
            {
                    // One connection for the update.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stock list record
                        c.Open();                    
                        // Example: a part on lists A and B gets the new SupplierID on both,
                        // because StockList is not in the condition.
                        string strSql = "UPDATE [StockListFull] SET [SupplierID] =  @SupplierID where PartNumber = @ItemCode";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // A null SupplierID is written as "", not as a database NULL.
                        myCommand.Parameters.AddWithValue("@SupplierID", SupplierID ?? "");
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        // No error is raised when the part is on no list.
                        myCommand.ExecuteNonQuery();
                        // Closed here and disposed by using.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the SqlException.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // Passes it on to the caller.
                throw;
            }
    }

    /// <summary>
    /// Marks the part as ordered in one stock list, in all of its locations.
    /// </summary>
    public static void UpdateStockListFullPOrdered(string ItemCode, string StockList)
    {
        // Same nested rethrow as the other updates.
        try
        {
                //Connect to database
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // Configuration read as in the other methods.
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
            {
                    // A connection used only for this update.
                    using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        //Update stock list record
                        c.Open();                    
                        // Sets the flag to 1 and never clears it, so calling twice leaves the same
                        // result as calling once.
                        string strSql = "UPDATE [StockListFull] SET POrdered = 1 where PartNumber = @ItemCode AND StockList = @StockList";
                        System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // Null arguments are matched as "".
                        myCommand.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                        // The affected row count is not used.
                        myCommand.ExecuteNonQuery();
                        // Closed, then disposed at the end of using.
                        c.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Rethrows the SqlException.
                    throw;
            }
        }
            catch (System.Data.SqlClient.SqlException)
            {
                // Outer rethrow to the caller.
                throw;
            }
    }

    /// <summary>
    /// Inserts an OrderHeader row. The literals between the parameters fill fixed columns: the
    /// order date and EDDate from GETDATE() on the server's clock, several zero flags, and an
    /// empty CancelReason.
    /// </summary>
    public static void InsertPOrderHeader(string OrderNumber, string SupplierNumber, string SupplierName, string AccountNumber, string Address1, string Address2, string Address3, string Address4, string AddressCode, string User, string Type, double SubTotal, double Discount, double Exclusive, double VAT, double Inclusive, string Notes, string WarehouseShortName, int NoVat, string SCurrency, string StockList)
    {
            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        // A missing connection string key throws here, outside the try.
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
        // Only a SqlException is caught, and it is rethrown.
        try
        {
            // The header is inserted on its own connection, separate from the order lines.
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                    //Insert to order header
                    c.Open();                    
                // The column and VALUES lists match by position, 34 each, so a new column needs an
                // entry in both lists at the same place. [User] is bracketed because USER is a
                // reserved word in T-SQL. IsInternational, InternationalCost and ExchRate are
                // always stored as 0 here, whatever the supplier.
                string strSql = "INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName, AccountNumber, Address1, Address2, Address3, Address4, AddressCode, [User], Type, OrderDate, SubTotal, Discount, Exclusive, VAT, Inclusive, Notes, GRV, Closed, WarehouseShortName, NoVat, PPO, EDDate, Cancelled, CancelReason, IsInternational, InternationalCost, SCurrency, Completed, ExchRate, POPO, GRVCount, StockList) VALUES (@OrderNumber, @SupplierNumber, @SupplierName, @AccountNumber, @Address1, @Address2, @Address3, @Address4, @AddressCode, @User, @Type, GETDATE(), @SubTotal, @Discount, @Exclusive, @VAT, @Inclusive, @Notes, 0, 0, @WarehouseShortName, @NoVat, 0, GETDATE(), 0, '', 0, 0, @SCurrency, 0, 0, 0, 0, @StockList)";
                System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                    myCommand.CommandType = System.Data.CommandType.Text;
                // Null strings are stored as "", so no text column gets a NULL from this call.
                myCommand.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                myCommand.Parameters.AddWithValue("@SupplierNumber", SupplierNumber ?? "");
                myCommand.Parameters.AddWithValue("@SupplierName", SupplierName ?? "");
                myCommand.Parameters.AddWithValue("@AccountNumber", AccountNumber ?? "");
                myCommand.Parameters.AddWithValue("@Address1", Address1 ?? "");
                myCommand.Parameters.AddWithValue("@Address2", Address2 ?? "");
                myCommand.Parameters.AddWithValue("@Address3", Address3 ?? "");
                myCommand.Parameters.AddWithValue("@Address4", Address4 ?? "");
                myCommand.Parameters.AddWithValue("@AddressCode", AddressCode ?? "");
                myCommand.Parameters.AddWithValue("@User", User ?? "");
                myCommand.Parameters.AddWithValue("@Type", Type ?? "");
                // The money amounts are sent as SQL floats exactly as given. Nothing here derives
                // Exclusive, VAT or Inclusive from one another.
                myCommand.Parameters.AddWithValue("@SubTotal", SubTotal);
                myCommand.Parameters.AddWithValue("@Discount", Discount);
                myCommand.Parameters.AddWithValue("@Exclusive", Exclusive);
                myCommand.Parameters.AddWithValue("@VAT", VAT);
                myCommand.Parameters.AddWithValue("@Inclusive", Inclusive);
                myCommand.Parameters.AddWithValue("@Notes", Notes ?? "");
                myCommand.Parameters.AddWithValue("@WarehouseShortName", WarehouseShortName ?? "");
                // NoVat is an int and is sent as SQL int.
                myCommand.Parameters.AddWithValue("@NoVat", NoVat);
                myCommand.Parameters.AddWithValue("@SCurrency", SCurrency ?? "");
                myCommand.Parameters.AddWithValue("@StockList", StockList ?? "");
                // Inserts one row. A duplicate OrderNumber fails only if the table has a key or
                // constraint that rejects it.
                myCommand.ExecuteNonQuery();
                // Closed here and disposed by using.
                c.Close();
            }
        }
        catch (System.Data.SqlClient.SqlException)
        { 
                // Rethrows the insert's SqlException to the caller.
                throw;
            }
    }

    /// <summary>
    /// Inserts an OrderLine row. The two literal zeros fill GRVComplete and GRVQty. Nothing checks
    /// that the order header exists; only a database constraint would reject an orphan line.
    /// </summary>
    public static void InsertPOrderLine(string OrderNumber, string PartNumber, string Description, double Quantity, double IntPrice, double IntTotal, double Price, double Total, int MovementQty, string Warehouse, string InventoryType)
    {
            //Connect to database
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        // Configuration read before the try; a missing key is not caught.
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
        // SqlException is caught only to rethrow it.
        try
        {
            // Each line is inserted on a new connection of its own.
            using (System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                    //Insert to order line
                    c.Open();                    
                // 13 columns positionally matched to 13 values. Totals are stored as passed: for
                // Quantity 3 and Price 10 the caller supplies Total 30, because nothing here
                // multiplies.
                string strSql = "INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, IntPrice, IntTotal, Price, Total, MovementQty, Warehouse, GRVComplete, GRVQty, InventoryType) VALUES (@OrderNumber, @PartNumber, @Description, @Quantity, @IntPrice, @IntTotal, @Price, @Total, @MovementQty, @Warehouse, 0, 0, @InventoryType)";
                System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(strSql, c);
                    myCommand.CommandType = System.Data.CommandType.Text;
                // Null strings become "".
                myCommand.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                myCommand.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                myCommand.Parameters.AddWithValue("@Description", Description ?? "");
                // Quantity and the prices are sent as SQL float.
                myCommand.Parameters.AddWithValue("@Quantity", Quantity);
                myCommand.Parameters.AddWithValue("@IntPrice", IntPrice);
                myCommand.Parameters.AddWithValue("@IntTotal", IntTotal);
                myCommand.Parameters.AddWithValue("@Price", Price);
                myCommand.Parameters.AddWithValue("@Total", Total);
                // MovementQty is a separate int value and is not taken from Quantity.
                myCommand.Parameters.AddWithValue("@MovementQty", MovementQty);
                myCommand.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                myCommand.Parameters.AddWithValue("@InventoryType", InventoryType ?? "");
                // One row per call; several lines for an order need several calls.
                myCommand.ExecuteNonQuery();
                // Closed, then disposed by using.
                c.Close();
            }
        }
        catch (System.Data.SqlClient.SqlException)
        { 
                // Rethrows the SqlException.
                throw;
            }
    }

        #region Misc functions
        #endregion
    }
}
