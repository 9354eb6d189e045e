/*
 * Reads and writes stock-taking data in the main database. The barcode lookup and the two row
 * inserts open their own SqlConnection from DbConfig.MainConnectionString and catch SqlException.
 * After a database error the barcode lookup and the two inserts pass the SqlException on to the
 * caller.
 * Removing queued counts and setting the on-hand quantity go through Db.TryExecute with
 * parameters, and the bin-location check goes through a LINQ to SQL context. The class keeps no
 * state between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Linq;

namespace EldaRia
{
    public static partial class StockList
    {
        public static string GetItemBarcode(string ItemCode)
        {
            string Barcode = "";

            //Returns item barcode from inventory if any
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    con.Open();
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT Barcode from Inventory where Partnumber = @ItemCode", con);
                    cmd.CommandType = CommandType.Text;
                    // A null ItemCode is sent as an empty string rather than a null parameter
                    // value.
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                    System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();

                    // Only the first row's barcode is kept; later rows are read and counted but
                    // ignored. Without ORDER BY, the server decides which row comes first: part
                    // ABC with barcodes 111 and 222 returns whichever of the two arrives first.
                    int rcount = 0;
                    while (reader.Read())
                    {
                        if (rcount == 0)
                        {
                            Barcode = reader.GetValue(0).ToString();
                        }
                        rcount++;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
            // An empty string comes back when no row matches and when the Barcode column is null,
            // because DBNull.ToString gives "".
            return Barcode;
        }

        public static void DeleteStockTakeQ(string Barcode, string Warehouse, string Period)
        {
            //Deletes an item from StockTakeQ
            Db.TryExecute("DELETE From [StockTakeQ] where Barcode = @Barcode AND StockTakePeriod = @Period AND Warehouse = @Warehouse",
                Db.Text("@Barcode", Barcode),
                Db.Text("@Period", Period),
                Db.Text("@Warehouse", Warehouse));
        }

        public static void UpdateInventoryQtyOH(string ItemCode, double ThisQty)

        {
            // Undates an item with final qty in inventory in inventory if any
            Db.TryExecute("UPDATE [Inventory] SET [OnHandQty] = @ThisQty WHERE PartNumber = @ItemCode",
                         new System.Data.SqlClient.SqlParameter("@ThisQty", ThisQty),
                         Db.Text("@ItemCode", ItemCode));
        }

        public static void InsertStockTake(string StockTakePeriod, string PartNumber, string Barcode, string Description,
            int OnHandQty, int CountQty, int Variance, string Location, float StandardCost, float LastReceivedCost,
            DateTime STDate, string Warehouse, string InvGroup, string InvType, string InvBrand, int Finalized, int SecCountQty, int SecVariance)
        {
            //Inserts Counted Stock Qty into StockTake table
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    con.Open();
                    // The eighteen values fill the columns named; the others keep their defaults.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO StockTake (StockTakePeriod, PartNumber, Barcode, Description, " +
                        "OnHandQty, CountQty, Variance, Location, StandardCost, LastReceivedCost, STDate, Warehouse, InvGroup, InvType, InvBrand, " +
                        "Finalized, SecCountQty, SecVariance) VALUES (" +
                        "@StockTakePeriod, @PartNumber, @Barcode, @Description, @OnHandQty, @CountQty, @Variance, @Location, " +
                        "@StandardCost, @LastReceivedCost, @STDate, @Warehouse, @InvGroup, @InvType, @InvBrand, " +
                        "@Finalized, @SecCountQty, @SecVariance)", con);

                    cmd.CommandType = CommandType.Text;
                    // Null strings become empty strings so every text column gets a value. Counts,
                    // date and Finalized are stored as passed; Variance and SecVariance come from
                    // the caller and are not computed from the counts here.
                    cmd.Parameters.AddWithValue("@StockTakePeriod", StockTakePeriod ?? "");
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                    cmd.Parameters.AddWithValue("@Description", Description ?? "");
                    cmd.Parameters.AddWithValue("@OnHandQty", OnHandQty);
                    cmd.Parameters.AddWithValue("@CountQty", CountQty);
                    cmd.Parameters.AddWithValue("@Variance", Variance);
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    // The costs are float, so AddWithValue sends them as SQL real, which holds
                    // about seven significant digits.
                    cmd.Parameters.AddWithValue("@StandardCost", StandardCost);
                    cmd.Parameters.AddWithValue("@LastReceivedCost", LastReceivedCost);
                    cmd.Parameters.AddWithValue("@STDate", STDate);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@InvGroup", InvGroup ?? "");
                    cmd.Parameters.AddWithValue("@InvType", InvType ?? "");
                    cmd.Parameters.AddWithValue("@InvBrand", InvBrand ?? "");
                    cmd.Parameters.AddWithValue("@Finalized", Finalized);
                    cmd.Parameters.AddWithValue("@SecCountQty", SecCountQty);
                    cmd.Parameters.AddWithValue("@SecVariance", SecVariance);

                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        public static void InsertStockListFull(string StockList, string PartNumber, string Barcode, string Description,
            int ReqHandQty, int ActualQty, int Variance, string Location, float StandardCost, float LastReceivedCost,
            DateTime STDate, string Warehouse, string InvGroup, string InvType, string InvBrand, int Finalized, string SupplierID, int Pordered)
        {
            //Inserts Counted Stock Qty into StockListFull table
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    con.Open();
                    // As with StockTake, values go into StockListFull's columns by position. This
                    // list carries ReqHandQty, ActualQty, SupplierID and Pordered where StockTake
                    // has other columns, so the two orders are not interchangeable.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO StockListFull VALUES (" +
                        "@StockList, @PartNumber, @Barcode, @Description, @ReqHandQty, @ActualQty, @Variance, @Location, " +
                        "@StandardCost, @LastReceivedCost, @STDate, @Warehouse, @InvGroup, @InvType, @InvBrand, " +
                        "@Finalized, @SupplierID, @Pordered)", con);

                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                    cmd.Parameters.AddWithValue("@Description", Description ?? "");
                    cmd.Parameters.AddWithValue("@ReqHandQty", ReqHandQty);
                    cmd.Parameters.AddWithValue("@ActualQty", ActualQty);
                    cmd.Parameters.AddWithValue("@Variance", Variance);
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    cmd.Parameters.AddWithValue("@StandardCost", StandardCost);
                    cmd.Parameters.AddWithValue("@LastReceivedCost", LastReceivedCost);
                    cmd.Parameters.AddWithValue("@STDate", STDate);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@InvGroup", InvGroup ?? "");
                    cmd.Parameters.AddWithValue("@InvType", InvType ?? "");
                    cmd.Parameters.AddWithValue("@InvBrand", InvBrand ?? "");
                    cmd.Parameters.AddWithValue("@Finalized", Finalized);
                    cmd.Parameters.AddWithValue("@SupplierID", SupplierID ?? "");
                    cmd.Parameters.AddWithValue("@Pordered", Pordered);

                    cmd.ExecuteNonQuery();
                    con.Close();
                }

            }

            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        public static bool IsBarcodeABinLocation(string barcode)
        {
            bool result = false;

            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                // Both the stored location and the scanned code are trimmed, so a scan of " BIN-A1
                // " matches a stored "BIN-A1 ". Any stops at the first match. This method has no
                // catch, so database errors reach the caller, like the inserts above.
                result = _db.StocktakeLocations.Any(x => x.Location.Trim() == barcode.Trim());
            }

            return result;
        }
    }
}
