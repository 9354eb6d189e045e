/*
 * Writes inventory changes to SQL Server: it adds per-period deltas to one InventoryWarehouse row,
 * inserts a warehouse row that carries a consignment quantity, and sets fields on
 * InventorySerialNumber records. Every method follows the same path: refresh the connectionStrings
 * section, read the named connection string, open a new SqlConnection, bind parameters by name,
 * run one statement and discard the affected-row count. No state is shared between calls apart
 * from the configuration. Nothing is returned, so a caller learns neither how many rows changed
 * nor whether a SqlException was swallowed. Null string arguments become empty strings before
 * binding.
 */
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace EldaRia
{
    public static partial class InventoryDL
    {










        /// <summary>
        /// Adds each argument to the matching column of one warehouse row. The arguments are
        /// deltas, not new values. Example: with OnHandQty 10 stored and -3 passed, the row ends at
        /// 7. Pass 0 for any column that should stay unchanged.
        /// </summary>
        public static void UpdateInventoryWHMBB(string MasterPNumber, string MasterWH, double OnHandQty, double OnOrderQty,
            double CostThis01, double CostThis02, double CostThis03, double CostThis04, double CostThis05,
            double CostThis06, double CostThis07, double CostThis08, double CostThis09, double CostThis10,
            double CostThis11, double CostThis12, double CostThis13, double QtyBuyThis01, double QtyBuyThis02,
            double QtyBuyThis03, double QtyBuyThis04, double QtyBuyThis05, double QtyBuyThis06, double QtyBuyThis07,
            double QtyBuyThis08, double QtyBuyThis09, double QtyBuyThis10, double QtyBuyThis11, double QtyBuyThis12,
            double QtyBuyThis13, double QtyAdjustThis01, double QtyAdjustThis02,
            double QtyAdjustThis03, double QtyAdjustThis04, double QtyAdjustThis05, double QtyAdjustThis06,
            double QtyAdjustThis07, double QtyAdjustThis08, double QtyAdjustThis09, double QtyAdjustThis10,
            double QtyAdjustThis11, double QtyAdjustThis12, double QtyAdjustThis13, double QtySellThis01, double QtySellThis02, double QtySellThis03, double QtySellThis04, double QtySellThis05,
            double QtySellThis06, double QtySellThis07, double QtySellThis08, double QtySellThis09, double QtySellThis10,
            double QtySellThis11, double QtySellThis12, double QtySellThis13,
            double AmtSellThis01,
            double AmtSellThis02, double AmtSellThis03, double AmtSellThis04, double AmtSellThis05, double AmtSellThis06,
            double AmtSellThis07, double AmtSellThis08, double AmtSellThis09, double AmtSellThis10, double AmtSellThis11,
            double AmtSellThis12, double AmtSellThis13, double ConsOHQty)
        {
            // The refresh makes the next read reload the connectionStrings section from the config
            // file, so this call sees a connection string that was edited while the program runs.
            ConfigurationManager.RefreshSection("connectionStrings");
            // The lookup sits before the try, so any exception it raises, such as a missing entry,
            // reaches the caller instead of being swallowed like the SQL errors below.
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            // Only SqlException is caught. A failed statement leaves the row as it was, and the
            // caller gets no signal, so the in-memory totals a caller keeps can drift from the
            // table.
            try
            {
                // The using block disposes the connection when an exception leaves it, so the
                // empty catch below does not keep a connection open.
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // If no row exists for MasterPNumber and MasterWH, the update touches nothing
                    // and nothing is reported. The row has to exist first, for example through
                    // InventoryWHInsert. In SQL, a column holding NULL stays NULL after "+ value",
                    // so that period's total is not increased.
                    string query = "UPDATE  InventoryWarehouse SET OnHandQty = OnHandQty + @OnHandQty " +
                      ", OnOrderQty = OnOrderQty + @OnOrderQty, CostThis01 = CostThis01 + @CostThis01 " +
                      ", CostThis02 = CostThis02 + @CostThis02 , CostThis03 = CostThis03 + @CostThis03 " +
                      ", CostThis04 = CostThis04 + @CostThis04 , CostThis05 = CostThis05 + @CostThis05 " +
                      ", CostThis06 = CostThis06 + @CostThis06 , CostThis07 = CostThis07 + @CostThis07 " +
                      ", CostThis08 = CostThis08 + @CostThis08 , CostThis09 = CostThis09 + @CostThis09 " +
                      ", CostThis10 = CostThis10 + @CostThis10 , CostThis11 = CostThis11 + @CostThis11 " +
                      ", CostThis12 = CostThis12 + @CostThis12 , CostThis13 = CostThis13 + @CostThis13 " +
                      ", QtyBuyThis01 = QtyBuyThis01 + @QtyBuyThis01 , QtyBuyThis02 = QtyBuyThis02 + @QtyBuyThis02 " +
                      ", QtyBuyThis03 = QtyBuyThis03 + @QtyBuyThis03 , QtyBuyThis04 = QtyBuyThis04 + @QtyBuyThis04 " +
                      ", QtyBuyThis05 = QtyBuyThis05 + @QtyBuyThis05 , QtyBuyThis06 = QtyBuyThis06 + @QtyBuyThis06 " +
                      ", QtyBuyThis07 = QtyBuyThis07 + @QtyBuyThis07 , QtyBuyThis08 = QtyBuyThis08 + @QtyBuyThis08 " +
                      ", QtyBuyThis09 = QtyBuyThis09 + @QtyBuyThis09 , QtyBuyThis10 = QtyBuyThis10 + @QtyBuyThis10 " +
                      ", QtyBuyThis11 = QtyBuyThis11 + @QtyBuyThis11 , QtyBuyThis12 = QtyBuyThis12 + @QtyBuyThis12 " +
                      ", QtyBuyThis13 = QtyBuyThis13 + @QtyBuyThis13 , QtyAdjustThis01 = QtyAdjustThis01 + @QtyAdjustThis01 " +
                      ", QtyAdjustThis02 = QtyAdjustThis02 + @QtyAdjustThis02 , QtyAdjustThis03 = QtyAdjustThis03 + @QtyAdjustThis03 " +
                      ", QtyAdjustThis04 = QtyAdjustThis04 + @QtyAdjustThis04 , QtyAdjustThis05 = QtyAdjustThis05 + @QtyAdjustThis05 " +
                      ", QtyAdjustThis06 = QtyAdjustThis06 + @QtyAdjustThis06 , QtyAdjustThis07 = QtyAdjustThis07 + @QtyAdjustThis07 " +
                      ", QtyAdjustThis08 = QtyAdjustThis08 + @QtyAdjustThis08 , QtyAdjustThis09 = QtyAdjustThis09 + @QtyAdjustThis09 " +
                      ", QtyAdjustThis10 = QtyAdjustThis10 + @QtyAdjustThis10 , QtyAdjustThis11 = QtyAdjustThis11 + @QtyAdjustThis11 " +
                      ", QtyAdjustThis12 = QtyAdjustThis12 + @QtyAdjustThis12 , QtyAdjustThis13 = QtyAdjustThis13 + @QtyAdjustThis13 " +
                      ", QtySellThis01 = QtySellThis01 + @QtySellThis01 , QtySellThis02 = QtySellThis02 + @QtySellThis02 " +
                      ", QtySellThis03 = QtySellThis03 + @QtySellThis03 , QtySellThis04 = QtySellThis04 + @QtySellThis04 " +
                      ", QtySellThis05 = QtySellThis05 + @QtySellThis05 , QtySellThis06 = QtySellThis06 + @QtySellThis06 " +
                      ", QtySellThis07 = QtySellThis07 + @QtySellThis07 , QtySellThis08 = QtySellThis08 + @QtySellThis08 " +
                      ", QtySellThis09 = QtySellThis09 + @QtySellThis09 , QtySellThis10 = QtySellThis10 + @QtySellThis10 " +
                      ", QtySellThis11 = QtySellThis11 + @QtySellThis11 , QtySellThis12 = QtySellThis12 + @QtySellThis12 " +
                      ", QtySellThis13 = QtySellThis13 + @QtySellThis13 , AmtSellThis01 = AmtSellThis01 + @AmtSellThis01 " +
                      ", AmtSellThis02 = AmtSellThis02 + @AmtSellThis02 , AmtSellThis03 = AmtSellThis03 + @AmtSellThis03 " +
                      ", AmtSellThis04 = AmtSellThis04 + @AmtSellThis04 , AmtSellThis05 = AmtSellThis05 + @AmtSellThis05 " +
                      ", AmtSellThis06 = AmtSellThis06 + @AmtSellThis06 , AmtSellThis07 = AmtSellThis07 + @AmtSellThis07 " +
                      ", AmtSellThis08 = AmtSellThis08 + @AmtSellThis08 , AmtSellThis09 = AmtSellThis09 + @AmtSellThis09 " +
                      ", AmtSellThis10 = AmtSellThis10 + @AmtSellThis10 , AmtSellThis11 = AmtSellThis11 + @AmtSellThis11 " +
                      ", AmtSellThis12 = AmtSellThis12 + @AmtSellThis12 , AmtSellThis13 = AmtSellThis13 + @AmtSellThis13 " +
                      ", ConsOHQty = ConsOHQty + @ConsOHQty, DateOHUpdated = GETDATE() " +
                      "WHERE  PartNumber = @MasterPNumber AND WareHouse = @MasterWH";
                    // All the column additions sit in one UPDATE statement, so SQL Server applies
                    // every delta to the row together or applies none of them.
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    // Text is already the default command type. It is set explicitly here, as in
                    // every method of the class.
                    myCommand.CommandType = CommandType.Text;
                    // Each double is sent as a SQL float, so fractional quantities and amounts
                    // carry binary rounding. For example, 0.1 is not stored exactly.
                    myCommand.Parameters.AddWithValue("@OnHandQty", OnHandQty);
                    // OnOrderQty is summed in the same way as OnHandQty, so each of the two moves
                    // only by the argument given for it.
                    myCommand.Parameters.AddWithValue("@OnOrderQty", OnOrderQty);
                    // Each measure has thirteen period columns, 01 to 13, and each is bound to the
                    // parameter with the same suffix. Every argument is a double, so swapping two
                    // arguments at a call site moves a delta into the wrong period without any
                    // compiler error.
                    myCommand.Parameters.AddWithValue("@CostThis01", CostThis01);
                    myCommand.Parameters.AddWithValue("@CostThis02", CostThis02);
                    myCommand.Parameters.AddWithValue("@CostThis03", CostThis03);
                    myCommand.Parameters.AddWithValue("@CostThis04", CostThis04);
                    myCommand.Parameters.AddWithValue("@CostThis05", CostThis05);
                    myCommand.Parameters.AddWithValue("@CostThis06", CostThis06);
                    myCommand.Parameters.AddWithValue("@CostThis07", CostThis07);
                    myCommand.Parameters.AddWithValue("@CostThis08", CostThis08);
                    myCommand.Parameters.AddWithValue("@CostThis09", CostThis09);
                    myCommand.Parameters.AddWithValue("@CostThis10", CostThis10);
                    myCommand.Parameters.AddWithValue("@CostThis11", CostThis11);
                    myCommand.Parameters.AddWithValue("@CostThis12", CostThis12);
                    myCommand.Parameters.AddWithValue("@CostThis13", CostThis13);
                    // The QtyBuy periods follow the cost periods. For example, QtyBuyThis04 = 20
                    // stored with 5 passed gives 25.
                    myCommand.Parameters.AddWithValue("@QtyBuyThis01", QtyBuyThis01);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis02", QtyBuyThis02);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis03", QtyBuyThis03);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis04", QtyBuyThis04);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis05", QtyBuyThis05);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis06", QtyBuyThis06);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis07", QtyBuyThis07);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis08", QtyBuyThis08);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis09", QtyBuyThis09);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis10", QtyBuyThis10);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis11", QtyBuyThis11);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis12", QtyBuyThis12);
                    myCommand.Parameters.AddWithValue("@QtyBuyThis13", QtyBuyThis13);
                    // The adjustment periods accept negative deltas. For example, QtyAdjustThis02
                    // = 5 stored with -2 passed leaves 3.
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis01", QtyAdjustThis01);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis02", QtyAdjustThis02);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis03", QtyAdjustThis03);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis04", QtyAdjustThis04);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis05", QtyAdjustThis05);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis06", QtyAdjustThis06);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis07", QtyAdjustThis07);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis08", QtyAdjustThis08);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis09", QtyAdjustThis09);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis10", QtyAdjustThis10);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis11", QtyAdjustThis11);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis12", QtyAdjustThis12);
                    myCommand.Parameters.AddWithValue("@QtyAdjustThis13", QtyAdjustThis13);
                    // The sold-quantity periods use the same addition. This differs from
                    // UpdateInventoryWarehouseQtySell, which also overwrites QtySellLast, so this
                    // method leaves QtySellLast untouched.
                    myCommand.Parameters.AddWithValue("@QtySellThis01", QtySellThis01);
                    myCommand.Parameters.AddWithValue("@QtySellThis02", QtySellThis02);
                    myCommand.Parameters.AddWithValue("@QtySellThis03", QtySellThis03);
                    myCommand.Parameters.AddWithValue("@QtySellThis04", QtySellThis04);
                    myCommand.Parameters.AddWithValue("@QtySellThis05", QtySellThis05);
                    myCommand.Parameters.AddWithValue("@QtySellThis06", QtySellThis06);
                    myCommand.Parameters.AddWithValue("@QtySellThis07", QtySellThis07);
                    myCommand.Parameters.AddWithValue("@QtySellThis08", QtySellThis08);
                    myCommand.Parameters.AddWithValue("@QtySellThis09", QtySellThis09);
                    myCommand.Parameters.AddWithValue("@QtySellThis10", QtySellThis10);
                    myCommand.Parameters.AddWithValue("@QtySellThis11", QtySellThis11);
                    myCommand.Parameters.AddWithValue("@QtySellThis12", QtySellThis12);
                    myCommand.Parameters.AddWithValue("@QtySellThis13", QtySellThis13);
                    // The AmtSell periods hold amounts, not quantities, but they are summed by the
                    // same rule, so a return is passed as a negative amount.
                    myCommand.Parameters.AddWithValue("@AmtSellThis01", AmtSellThis01);
                    myCommand.Parameters.AddWithValue("@AmtSellThis02", AmtSellThis02);
                    myCommand.Parameters.AddWithValue("@AmtSellThis03", AmtSellThis03);
                    myCommand.Parameters.AddWithValue("@AmtSellThis04", AmtSellThis04);
                    myCommand.Parameters.AddWithValue("@AmtSellThis05", AmtSellThis05);
                    myCommand.Parameters.AddWithValue("@AmtSellThis06", AmtSellThis06);
                    myCommand.Parameters.AddWithValue("@AmtSellThis07", AmtSellThis07);
                    myCommand.Parameters.AddWithValue("@AmtSellThis08", AmtSellThis08);
                    myCommand.Parameters.AddWithValue("@AmtSellThis09", AmtSellThis09);
                    myCommand.Parameters.AddWithValue("@AmtSellThis10", AmtSellThis10);
                    myCommand.Parameters.AddWithValue("@AmtSellThis11", AmtSellThis11);
                    myCommand.Parameters.AddWithValue("@AmtSellThis12", AmtSellThis12);
                    myCommand.Parameters.AddWithValue("@AmtSellThis13", AmtSellThis13);
                    // ConsOHQty is its own column. A consignment change does not move OnHandQty
                    // unless a delta for OnHandQty is passed as well.
                    myCommand.Parameters.AddWithValue("@ConsOHQty", ConsOHQty);
                    // The key parameters come after the deltas. Their order has no effect, because
                    // parameters are bound by name.
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    // A null part number or warehouse becomes an empty string, which matches only
                    // a row stored with an empty key.
                    myCommand.Parameters.AddWithValue("@MasterWH", MasterWH ?? "");
                    // The affected-row count is discarded, so zero matched rows and one matched
                    // row look the same to the caller.
                    myCommand.ExecuteNonQuery();
                    // This Close runs only on the success path. On an exception, disposal at the
                    // end of the using block closes the connection.
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }


        /// <summary>
        /// Inserts a new warehouse row with OnHandQty, OnOrderQty and LastReceivedCost at 0, an
        /// empty Location and Active 1. Columns not listed get their table default or NULL. There
        /// is no existence check, so a repeat call either adds a second row or, if a table
        /// constraint rejects it, raises a SqlException that is swallowed.
        /// </summary>
        public static void InventoryWHInsertCons(string PNumber, string WH, double OnHandQty)
        {
            // The configuration is read the same way as in UpdateInventoryWHMBB, and again outside
            // the try.
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // Here @OnHandQty sits in the eighth position, which is ConsOHQty.
                    string query = "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, OnOrderQty, LastReceivedCost, Location, Active,ConsOHQty) " +
                    "VALUES  (@PNumber, @WH,0,0,0,'',1, @OnHandQty)";
                    // The three literal zeros and the empty string are written into the SQL text.
                    // Only the part number, the warehouse and the quantity are parameters.
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.Parameters.AddWithValue("@WH", WH ?? "");
                    // The bound value goes to ConsOHQty. For example, a call with 5 creates a row
                    // with OnHandQty 0 and ConsOHQty 5.
                    myCommand.Parameters.AddWithValue("@OnHandQty", OnHandQty);
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }


        /// <summary>
        /// Sets TransStore on every serial record matching part, serial and FARegID.
        /// </summary>
        public static void UpdateInventorySerialNumberTransStore(string ItemCode, string SerialNumber, int TransStore, int FARegID)
        {
            // Follows the same refresh-then-read order, so a changed config file applies to this
            // update too.
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // FARegID is an int, so passing 0 matches only records stored with FARegID 0.
                    // It does not widen the update to all registers.
                    string strSQl = "UPDATE InventorySerialNumber SET TransStore = @TransStore where Partnumber = @ItemCode " +
                                                       "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    // TransStore is written exactly as passed. There is no range or value check
                    // here.
                    oCmd.Parameters.AddWithValue("@TransStore", TransStore);
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    // No matching record is a silent no-op. The discarded count is the only place
                    // where a miss would show.
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }




        /// <summary>
        /// This overload has no FARegID filter. It changes AlternateSerialNumber on every record
        /// with this serial, in every register.
        /// </summary>
        public static void UpdateInventorySerialNumberRegNumber(string serialNumber, string NewRegNumber)
        {
            // The connection string is read before the try, as in the other methods.
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // PartNumber is not in the filter, so the same serial under different parts is
                    // also given the new AlternateSerialNumber.
                    string strSQl = "UPDATE InventorySerialNumber SET AlternateSerialNumber = @NewRegNumber where SerialNumber = @serialNumber ";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    // A null NewRegNumber stores an empty string, not NULL.
                    oCmd.Parameters.AddWithValue("@NewRegNumber", NewRegNumber ?? "");
                    // A null serial number becomes an empty string and updates every record whose
                    // SerialNumber is empty.
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }






        /// <summary>
        /// Overwrites both prices. This is an assignment, not a delta like UpdateInventoryWHMBB. A
        /// caller that wants only one price changed still has to pass the current value of the
        /// other.
        /// </summary>
        public static void UpdateInventorySerialNumberCostPrice(string ItemCode, string SerialNumber, double CostPrice, double SellingPrice, int FARegID)
        {
            // The configuration is reloaded on each call, so nothing is cached between serial
            // updates.
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The key is the same part, serial and FARegID triple as in the TransStore
                    // update, so both methods reach the same records for the same arguments.
                    string strSQl = "UPDATE InventorySerialNumber SET CostPrice = @CostPrice" +
                                                       ", SellingPrice = @SellingPrice where Partnumber = @ItemCode " +
                                                       "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    // Both prices are sent as float. Passing 0 sets a price to 0 rather than
                    // leaving it unchanged.
                    oCmd.Parameters.AddWithValue("@CostPrice", CostPrice);
                    oCmd.Parameters.AddWithValue("@SellingPrice", SellingPrice);
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    // The statement succeeds even when no record matches. The prices stay as they
                    // were and nothing is reported.
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

    }
}
