/*
 * Writes one line of an inter-warehouse transfer into the IWTLine table with a parameterised
 * INSERT on the main connection string. Each call opens and disposes its own connection. Adding
 * many lines therefore takes one connection and one round trip per line, with no transaction
 * shared across them.
 */
using System.Data.SqlClient;

namespace EldaRia
{
    public static partial class Transfers
    {
        /// <summary>
        /// Every argument is stored as given. Total is not worked out from TransferQty and UnitCost
        /// here, and no quantity is compared with the available ones, so the caller keeps those
        /// figures consistent.
        /// </summary>
        public static void InsertIWTLine(string IWTNumber, string PartNumber, string Description, double AvailableQty, double TransferQty,
                 double UnitCost, double Total, string WarehouseFrom, int IsConsignment, double InvQty, double ConsQty, double InvAvailQty, double ConsAvailQty)
        {
  
            string connectionstring = DbConfig.MainConnectionString;

            // A SqlException from opening or running the command reaches the caller with no
            // row written, as do exceptions of other types.
            try
               {
                 using (SqlConnection sqlConnection = new SqlConnection(connectionstring))
                 {
                  sqlConnection.Open();
                    // Values go in as parameters rather than being joined into the SQL text, so
                    // quotes in a description, such as a size given in inches, are stored as
                    // written.
                    SqlCommand cmd = new SqlCommand("INSERT INTO IWTLine " +
                                                  "(IWTNumber, PartNumber, Description, AvailableQty, TransferQty, UnitCost, Total, WarehouseFrom, IsConsignment, InvQty, ConsQty, InvAvailQty, ConsAvailQty) VALUES " + 
                                                  "(@IWTNumber" +
                                                  ",@PartNumber" +
                                                  ",@Description" +
                                                  ",@AvailableQty" +
                                                  ",@TransferQty" +
                                                  ",@UnitCost" +
                                                  ",@Total" +
                                                  ",@WarehouseFrom" +
                                                  ",@IsConsignment" +
                                                  ",@InvQty" +
                                                  ",@ConsQty" +
                                                  ",@InvAvailQty" +
                                                  ",@ConsAvailQty" +
                                                  " )", sqlConnection);

                    cmd.CommandType = System.Data.CommandType.Text;
                    // AddWithValue sets each parameter's SQL type from the .NET type of its
                    // argument, so the doubles are sent as float and IsConsignment as int.
                    cmd.Parameters.AddWithValue("@IWTNumber", IWTNumber);
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber);
                    cmd.Parameters.AddWithValue("@Description", Description);
                    cmd.Parameters.AddWithValue("@AvailableQty", AvailableQty);
                    cmd.Parameters.AddWithValue("@TransferQty", TransferQty);
                    cmd.Parameters.AddWithValue("@UnitCost", UnitCost);
                    cmd.Parameters.AddWithValue("@Total", Total);
                    cmd.Parameters.AddWithValue("@WarehouseFrom", WarehouseFrom);
                    cmd.Parameters.AddWithValue("@IsConsignment", IsConsignment);
                    cmd.Parameters.AddWithValue("@InvQty", InvQty);
                    cmd.Parameters.AddWithValue("@ConsQty", ConsQty);
                    cmd.Parameters.AddWithValue("@InvAvailQty", InvAvailQty);
                    cmd.Parameters.AddWithValue("@ConsAvailQty", ConsAvailQty);
                cmd.ExecuteNonQuery();
                    sqlConnection.Close();
                 }
                }
            catch (SqlException)
             {
                 throw;
             }
        }
    }
}
