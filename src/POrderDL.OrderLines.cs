/*
 * Static ADO.NET methods that delete, add, check and update purchase order lines in the OrderLine
 * table, plus one method that closes an order in OrderHeader. Each method rereads the connection
 * string from configuration and opens its own short-lived connection, so no state is shared
 * between calls and none of them runs inside a transaction with another. Totals are only
 * recomputed on request: InsertPOLine stores the totals it is given, and UpdatePOLineQty changes
 * Quantity without touching them. A caller must run UpdatePOLinePricing for the same order and
 * part afterwards for Total and IntTotal to match the stored quantity.
 */
using EldaRia;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class POrderDL
    {
        /// <summary>
        /// Removes the line for one part on one order. A null argument is sent as an empty string,
        /// so it matches only rows whose column is empty. A failed delete throws its SqlException
        /// to the caller.
        /// </summary>
        public static void DeleteFromPOLine(string ItemCode, string OrderNumber)
        {
            // Marks the section for rereading from disk, so a connection string edited while the
            // program runs is used on the next call.
            ConfigurationManager.RefreshSection("connectionStrings");
            // If the key is missing, the indexer returns null and reading ConnectionString throws
            // a NullReferenceException; that happens outside the try block and is not a
            // SqlException.
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    con.Open();
                    // Every row for that order and part is removed, so duplicate lines for one
                    // part all go in one call.
                    string command = "DELETE FROM OrderLine WHERE  OrderNumber = @OrderNumber AND PartNumber = @PartNumber";
                    SqlCommand Cmd = new SqlCommand(command, con);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                    Cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    Cmd.ExecuteNonQuery();
                    // The using block disposes the connection even when ExecuteNonQuery throws, so
                    // this explicit Close matters only on the success path.
                    con.Close();
                }
            }
            catch (SqlException exp)
            {
                // A bare throw keeps the original stack trace; exceptions of other types skip this
                // catch and reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Removes every line of the order but leaves its OrderHeader row in place. If no lines
        /// match, zero rows are affected and no error is raised, because the affected count is
        /// discarded.
        /// </summary>
        public static void DeleteFromPOLineALL(string OrderNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    con.Open();
                    string command = "DELETE FROM OrderLine WHERE  OrderNumber = @OrderNumber";
                    SqlCommand Cmd = new SqlCommand(command, con);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                    Cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds one line with the totals exactly as passed in. Nothing here checks that Total
        /// equals Quantity times Price. UpdatePOLinePricing recomputes both totals from the stored
        /// columns. A null Description, Warehouse, InventoryType or BONumber is sent as an empty
        /// string, as in the other methods.
        /// </summary>
        public static void InsertPOLine(string OrderNumber, string ItemCode, string Description, double Quantity, double IntPrice,
                                        double IntTotal, double Price, double Total, double MovementQty, string Warehouse, bool GRVComplete, double GRVQty, string InventoryType, double BOQty, string BONumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    con.Open();
                    // The fifteen names in the column list and the fifteen parameters in VALUES
                    // are matched by position, so adding a column means editing both lists in the
                    // same place.
                    string command = "INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, IntPrice, IntTotal, Price, Total, MovementQty, Warehouse, GRVComplete, GRVQty, InventoryType, BOQty,BONumber) " +
                                      "VALUES (@OrderNumber,@PartNumber,@Description,@Quantity,@IntPrice,@IntTotal,@Price,@Total,@MovementQty,@Warehouse,@GRVComplete,@GRVQty,@InventoryType,@BOQty,@BONumber)";
                    SqlCommand Cmd = new SqlCommand(command, con);
                    Cmd.CommandType = CommandType.Text;

                    // Unlike the text columns below, OrderNumber and ItemCode are passed without a
                    // null check. A null value leaves the parameter with no value, and SQL Server
                    // then rejects the command with a SqlException.
                    Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber);
                    Cmd.Parameters.AddWithValue("@PartNumber", ItemCode);
                    Cmd.Parameters.AddWithValue("@Description", Description ?? string.Empty);
                    // AddWithValue infers the SQL type from the .NET type: doubles go as float and
                    // the bool as bit, and the server converts each one to its column type.
                    Cmd.Parameters.AddWithValue("@Quantity", Quantity);
                    Cmd.Parameters.AddWithValue("@IntPrice", IntPrice);
                    Cmd.Parameters.AddWithValue("@IntTotal", IntTotal);
                    Cmd.Parameters.AddWithValue("@Price", Price);
                    Cmd.Parameters.AddWithValue("@Total", Total);
                    Cmd.Parameters.AddWithValue("@MovementQty", MovementQty);
                    Cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? string.Empty);
                    Cmd.Parameters.AddWithValue("@GRVComplete", GRVComplete);
                    Cmd.Parameters.AddWithValue("@GRVQty", GRVQty);
                    Cmd.Parameters.AddWithValue("@InventoryType", InventoryType ?? string.Empty);
                    Cmd.Parameters.AddWithValue("@BOQty", BOQty);
                    Cmd.Parameters.AddWithValue("@BONumber", BONumber ?? string.Empty);




                    Cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns true when at least one line exists for the order and part. A failed query
        /// throws its SqlException to the caller, so false always means "not present".
        /// </summary>
        public static bool IsInPOLine(string OrderNumber, string ItemCode)
        {
            bool Found = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    con.Open();
                    string command = "SELECT PartNumber FROM OrderLine WHERE  OrderNumber = @OrderNumber AND PartNumber = @PartNumber";
                    SqlCommand Cmd = new SqlCommand(command, con);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                    Cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);

                    // The reader is not disposed separately; it is closed when the connection is
                    // disposed at the end of the using block.
                    SqlDataReader dr = Cmd.ExecuteReader();

                    Found = false;

                    // Any returned row sets Found, so one matching line or several duplicates both
                    // give true, and no rows leaves it false.
                    while (dr.Read())
                    {
                        Found = true;
                    }
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
            // Returned after the using block, so the connection has been disposed before the
            // caller gets the answer.
            return Found;
        }


        /// <summary>
        /// Adds one to Quantity on every line that matches the order and part. Total, IntTotal and
        /// MovementQty are not changed. With no matching line nothing happens and the caller is not
        /// told.
        /// </summary>
        public static void UpdatePOLineQty(string OrderNumber, string ItemCode)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    con.Open();
                    // Example: Quantity 3, Price 10 and Total 30 become Quantity 4 with Total
                    // still 30, until UpdatePOLinePricing sets Total to 40.
                    string command = "UPDATE OrderLine SET Quantity = Quantity + 1  WHERE OrderNumber = @OrderNumber AND PartNumber = @PartNumber";
                    SqlCommand Cmd = new SqlCommand(command, con);
                    Cmd.CommandType = CommandType.Text;
                    Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                    Cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    Cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
        }

        /// <summary>
        /// Recomputes both totals on the server from the quantity and prices already stored on the
        /// line. Example: Quantity 4, Price 10 and IntPrice 7 give Total 40 and IntTotal 28. A NULL
        /// quantity or price makes the matching total NULL, by SQL arithmetic.
        /// </summary>
        public static void UpdatePOLinePricing(string OrderNumber, string ItemCode)
        {
            // The outer catch handles the same exception type as the inner one, so a SqlException
            // is rethrown twice and reaches the caller with its stack trace intact.
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection con = new SqlConnection(connectionString))
                    {
                        con.Open();
                        // Both SET expressions read Quantity, which this statement does not
                        // change, so the order of the two assignments does not affect the result.
                        string command = "UPDATE OrderLine SET Total = Quantity * Price ,IntTotal = Quantity * IntPrice  WHERE OrderNumber = @OrderNumber AND PartNumber = @PartNumber";
                        SqlCommand Cmd = new SqlCommand(command, con);
                        Cmd.CommandType = CommandType.Text;
                        Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                        Cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                        Cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                catch (SqlException exp)
                {
                    throw;
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
        }


        /// <summary>
        /// Sets the Closed flag on the order header only; its OrderLine rows, including GRVComplete
        /// and GRVQty, are left as they are. Calling it again on a closed order writes the same
        /// value, and an unknown order number affects no rows without raising an error.
        /// </summary>
        public static void UpdatePOClosed(string OrderNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection con = new SqlConnection(connectionString))
                    {
                        con.Open();
                        string command = "UPDATE OrderHeader SET Closed = 1  WHERE OrderNumber = @OrderNumber";
                        SqlCommand Cmd = new SqlCommand(command, con);
                        Cmd.CommandType = CommandType.Text;
                        Cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? string.Empty);
                        Cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                catch (SqlException exp)
                {
                    throw;
                }
            }
            catch (SqlException exp)
            {
                throw;
            }
        }










    }
}
