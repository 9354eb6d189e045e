using System;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{

    /// <summary>
    /// Static helpers for goods received against purchase orders. Each method opens its own
    /// connection and runs one statement, so two calls are never in one transaction. If a later
    /// call fails, earlier changes stay in place.
    /// </summary>
    public static partial class GRV
    {
        /// <summary>
        /// Qty is stored in the BackOrder column, not a column named for quantity. Discount and
        /// DiscountedTotal are always written as 0, so any discount must be applied later by
        /// another update. Unlike the other methods here, null strings are passed through without
        /// being mapped to DBNull.
        /// </summary>
        public static void GRVLineInsert(string GRVNumber, string ItemCode, string Description, double Qty, double Price, string Warehouse, string Type, double BOQty, string BONumber)
        {
            // Rereading the connectionStrings section on every call means an edited config file
            // takes effect without restarting the process.
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //Insert
                    con.Open();
                    string queryString1 = "INSERT INTO GRVLine " +
                        " (GRVNumber, PartNumber,Description,BackOrder, Price, Warehouse, InventoryType, BOQty, BONumber, Discount, DiscountedTotal) " +
                        "VALUES (@GRVNumber, @PartNumber,@Description,@BackOrder, @Price, @Warehouse, @InventoryType, @BOQty, @BONumber, @Discount, @DiscountedTotal)";

                    SqlCommand command = new SqlCommand(queryString1, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@GRVNumber", GRVNumber);
                    command.Parameters.AddWithValue("@PartNumber", ItemCode);
                    command.Parameters.AddWithValue("@Description", Description);
                    // The received quantity goes into BackOrder; keep this mapping in step with
                    // the code that reads GRVLine.
                    command.Parameters.AddWithValue("@BackOrder", Qty);
                    command.Parameters.AddWithValue("@Price", Price);
                    command.Parameters.AddWithValue("@Warehouse", Warehouse);
                    command.Parameters.AddWithValue("@InventoryType", Type);
                    command.Parameters.AddWithValue("@BOQty", BOQty);
                    command.Parameters.AddWithValue("@BONumber", BONumber);
                    // A literal 0 passed to AddWithValue is typed as int, which SQL Server
                    // converts to the column's type.
                    command.Parameters.AddWithValue("@Discount", 0);
                    command.Parameters.AddWithValue("@DiscountedTotal", 0);


                    command.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (SqlException ex)
            {
               
            }

        }
        /// <summary>
        /// Removes every line of the GRV in one statement. A number with no lines deletes nothing
        /// and does not fail.
        /// </summary>
        public static void GRVLineDeleteAll(string GRVNumber)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //Delete
                    con.Open();
                    string queryString1 = "DELETE FROM GRVLine " +
                        "  WHERE GRVNumber = @GRVNumber";

                    SqlCommand command = new SqlCommand(queryString1, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@GRVNumber", (object)GRVNumber ?? DBNull.Value);

                    command.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (SqlException ex)
            {
               
            }

        }
        /// <summary>
        /// Deletes only the header row; the lines are left alone, so call GRVLineDeleteAll as well
        /// when removing a whole GRV.
        /// </summary>
        public static void GRVHeaderDelete(string GRVNumber)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //Delete
                    con.Open();
                    string queryString1 = "DELETE FROM GRVHeader " +
                        "  WHERE GRVNumber = @GRVNumber";

                    SqlCommand command = new SqlCommand(queryString1, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@GRVNumber", (object)GRVNumber ?? DBNull.Value);

                    command.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (SqlException ex)
            {
               
            }

        }

        /// <summary>
        /// Adds to the stored MovementQty and GRVQty instead of overwriting them. Example: a stored
        /// GRVQty of 4 with GRVQty 3 becomes 7. Negative arguments reduce the totals, which undoes
        /// an earlier receipt. Calling this twice for the same receipt counts it twice.
        /// </summary>
        public static void OrderLineUpdate(string PONumber, string ItemCode, double MovementQty, double GRVQty)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            string connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //update Order Line GRVQty and Movementqty
                    con.Open();
                    string queryStringMove = "UPDATE OrderLine" +
                        " set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty  WHERE OrderNumber = @OrderNumber and PartNumber = @PartNumber";

                    SqlCommand commandMove = new SqlCommand(queryStringMove, con);

                    commandMove.CommandType = System.Data.CommandType.Text;

                    commandMove.Parameters.AddWithValue("@MovementQty", MovementQty);
                    commandMove.Parameters.AddWithValue("@GRVQty", GRVQty);
                    commandMove.Parameters.AddWithValue("@OrderNumber", (object)PONumber ?? DBNull.Value);
                    commandMove.Parameters.AddWithValue("@PartNumber", (object)ItemCode ?? DBNull.Value);

                    commandMove.ExecuteNonQuery();

                    con.Close();
                }

            }
            catch (SqlException ex)
            {
               
            }

        }
        /// <summary>
        /// Same arithmetic as OrderLineUpdate, but ItemCode is matched against AliasItemcode. Use
        /// it when the goods were received under the alias code.
        /// </summary>
        public static void OrderLineUpdateAlias(string PONumber, string ItemCode, double MovementQty, double GRVQty)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            string connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //update Order Line GRVQty and Movementqty
                    con.Open();
                    string queryStringMove = "UPDATE OrderLine" +
                        " set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty  WHERE OrderNumber = @OrderNumber and AliasItemcode = @AliasItemcode";

                    SqlCommand commandMove = new SqlCommand(queryStringMove, con);

                    commandMove.CommandType = System.Data.CommandType.Text;

                    commandMove.Parameters.AddWithValue("@MovementQty", MovementQty);
                    commandMove.Parameters.AddWithValue("@GRVQty", GRVQty);
                    commandMove.Parameters.AddWithValue("@OrderNumber", (object)PONumber ?? DBNull.Value);
                    commandMove.Parameters.AddWithValue("@AliasItemcode", (object)ItemCode ?? DBNull.Value);

                    commandMove.ExecuteNonQuery();

                    con.Close();
                }

            }
            catch (SqlException ex)
            {
               
            }

        }
        /// <summary>
        /// Only ever sets GRVComplete to 1. Nothing in this class clears the flag again, so
        /// reopening a line needs a separate update.
        /// </summary>
        public static void OrderLineUpdateComplete(string PONumber, string ItemCode)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            string connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //update Order Line GRVComplete
                    con.Open();
                    string queryStringMove = "UPDATE OrderLine" +
                        " set GRVComplete = 1  WHERE OrderNumber = @OrderNumber and PartNumber = @PartNumber";

                    SqlCommand commandMove = new SqlCommand(queryStringMove, con);

                    commandMove.CommandType = System.Data.CommandType.Text;

                    commandMove.Parameters.AddWithValue("@OrderNumber", (object)PONumber ?? DBNull.Value);
                    commandMove.Parameters.AddWithValue("@PartNumber", (object)ItemCode ?? DBNull.Value);

                    commandMove.ExecuteNonQuery();

                    con.Close();
                }

            }
            catch (SqlException ex)
            {
               
            }

        }
        /// <summary>
        /// Alias counterpart of OrderLineUpdateComplete, matching on AliasItemcode.
        /// </summary>
        public static void OrderLineUpdateCompleteAlias(string PONumber, string ItemCode)
        {
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            string connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //update Order Line GRVComplete
                    con.Open();
                    string queryStringMove = "UPDATE OrderLine" +
                        " set GRVComplete = 1  WHERE OrderNumber = @OrderNumber and AliasItemcode = @AliasItemcode";

                    SqlCommand commandMove = new SqlCommand(queryStringMove, con);

                    commandMove.CommandType = System.Data.CommandType.Text;

                    commandMove.Parameters.AddWithValue("@OrderNumber", (object)PONumber ?? DBNull.Value);
                    commandMove.Parameters.AddWithValue("@AliasItemcode", (object)ItemCode ?? DBNull.Value);

                    commandMove.ExecuteNonQuery();

                    con.Close();
                }

            }
            catch (SqlException ex)
            {
               
            }

        }

        /// <summary>
        /// Returns 0 when the supplier number is not found or the query fails, so callers must
        /// treat 0 as "no supplier". If several rows match, the last one read wins.
        /// </summary>
        public static int GetSupplierID(string SupNumber)
        {
            var supID = 0;

            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;


            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {

                    //Select
                    con.Open();
                    string queryString1 = "SELECT ID FROM Supplier WHERE SupplierNumber = @SupplierNumber";

                    SqlCommand command = new SqlCommand(queryString1, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@SupplierNumber", (object)SupNumber ?? DBNull.Value);

                    SqlDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // The value is converted through its string form. A non-numeric value
                        // would throw FormatException, which the catch below does not handle.
                        supID = Convert.ToInt32(reader.GetValue(0).ToString());

                    }

                }


            }
            catch (SqlException ex)
            {

            }

            return supID;



        }


        /// <summary>
        /// Creates a placeholder order header. Notes is 'CCV', every total, count and flag is 0,
        /// and the currency is 'R'. OrderDate and EDDate take the server's current time. A
        /// duplicate OrderNumber fails only if the table enforces uniqueness.
        /// </summary>
        public static void InsertPOrderHeaderCCV(string OrderNumber, string SupplierNumber, string SupplierName, int IsInternational)
        {


            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connZ = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connZ))
                {
                    //Insert
                    con.Open();
                    string queryString1 = "INSERT INTO OrderHeader " +
                        "(OrderNumber, SupplierNumber, SupplierName,[User], OrderDate, SubTotal,Discount, Exclusive, VAT, Inclusive, Notes, GRV, Closed, NoVat, PPO, EDDate, Cancelled, IsInternational, SCurrency, Completed, ExchRate, POPO, GRVCount) " +
                        "VALUES (@OrderNumber,@SupplierNumber, @SupplierName,@User, GETDATE(), 0,0, 0, 0, 0,'CCV', 0, 0,0, 0, GETDATE(),0,@IsInternational, 'R', 0, 0, 0, 0 )";


                    SqlCommand command = new SqlCommand(queryString1, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@OrderNumber", (object)OrderNumber ?? DBNull.Value);
                    command.Parameters.AddWithValue("@SupplierNumber", (object)SupplierNumber ?? DBNull.Value);
                    command.Parameters.AddWithValue("@SupplierName", (object)SupplierName ?? DBNull.Value);
                    // The order is recorded under the user name held in AppSession.UserName
                    // at the time of the call.
                    command.Parameters.AddWithValue("@User", (object)AppSession.UserName ?? DBNull.Value);
                    command.Parameters.AddWithValue("@IsInternational", IsInternational);

                    command.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (SqlException ex)
            {
               
            }
        }



    }
}
