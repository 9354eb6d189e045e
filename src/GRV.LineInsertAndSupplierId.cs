/*
 * Writes one goods-received line row and looks up a supplier's ID by supplier number, against a
 * SQL Server database. Each method rereads the connection string from configuration, opens its own
 * connection and runs one parameterized command, so the two share no state and can be called in
 * any order.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{

    public static partial class GRV
    {
        /// <summary>
        /// Qty is stored in the BackOrder column, not a column named for quantity. Discount and
        /// DiscountedTotal are always written as 0, so any discount must be applied later by
        /// another update. A null Description, Warehouse, Type or BONumber is mapped to DBNull, as
        /// GetSupplierID does.
        /// </summary>
        public static void GRVLineInsert(string GRVNumber, string ItemCode, string Description, double Qty, double Price, string Warehouse, string Type, double BOQty, string BONumber)
        {
            // Forces the next read to reload the connectionStrings section from the config file,
            // so a changed connection string takes effect without restarting the process.
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // A missing entry makes the indexer return null and this line throw, and since it sits
            // before the try, that is never caught here.
            String connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {
                    //Insert
                    con.Open();
                    string queryString = "INSERT INTO GRVLine " +
                        " (GRVNumber, PartNumber,Description,BackOrder, Price, Warehouse, InventoryType, BOQty, BONumber, Discount, DiscountedTotal) " +
                        "VALUES (@GRVNumber, @PartNumber,@Description,@BackOrder, @Price, @Warehouse, @InventoryType, @BOQty, @BONumber, @Discount, @DiscountedTotal)";

                    SqlCommand command = new SqlCommand(queryString, con);

                    command.CommandType = System.Data.CommandType.Text;

                    command.Parameters.AddWithValue("@GRVNumber", GRVNumber);
                    command.Parameters.AddWithValue("@PartNumber", ItemCode);
                    command.Parameters.AddWithValue("@Description", (object)Description ?? DBNull.Value);
                    command.Parameters.AddWithValue("@BackOrder", Qty);
                    command.Parameters.AddWithValue("@Price", Price);
                    command.Parameters.AddWithValue("@Warehouse", (object)Warehouse ?? DBNull.Value);
                    command.Parameters.AddWithValue("@InventoryType", (object)Type ?? DBNull.Value);
                    command.Parameters.AddWithValue("@BOQty", BOQty);
                    command.Parameters.AddWithValue("@BONumber", (object)BONumber ?? DBNull.Value);
                    command.Parameters.AddWithValue("@Discount", 0);
                    command.Parameters.AddWithValue("@DiscountedTotal", 0);


                    // Inserts exactly one row; no generated key is read back.
                    command.ExecuteNonQuery();

                    con.Close();
                }
            }
            catch (SqlException ex)
            {
                // The bare throw rethrows the SqlException unchanged, with its stack trace kept,
                // so every failure still reaches the caller.
                throw;
            }

        }


        public static int GetSupplierID(string SupNumber)
        {
            // Stays 0 when no row matches, when SupNumber is null, or when a SqlException is
            // caught below.
            var supID = 0;

            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            String connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;


            try
            {
                using (SqlConnection con = new SqlConnection(connectionString))
                {

                    //Select
                    con.Open();
                    string queryString = "SELECT ID FROM Supplier WHERE SupplierNumber = @SupplierNumber";

                    SqlCommand command = new SqlCommand(queryString, con);

                    command.CommandType = System.Data.CommandType.Text;

                    // A null number becomes DBNull, and SupplierNumber = NULL is never true in
                    // SQL, so null input returns 0.
                    command.Parameters.AddWithValue("@SupplierNumber", (object)SupNumber ?? DBNull.Value);

                    SqlDataReader reader = command.ExecuteReader();

                    // If several suppliers share the number, each row overwrites supID, so the
                    // last row read wins; without ORDER BY that order is not fixed.
                    while (reader.Read())
                    {
                        // The value goes through a string, so an ID of 42 becomes "42" and then
                        // 42.
                        supID = Convert.ToInt32(reader.GetValue(0).ToString());

                    }

                }


            }
            catch (SqlException ex)
            {

            }

            // The catch above is empty, so a database error returns 0, the same result as an
            // unknown supplier.
            return supID;



        }





    }
}
