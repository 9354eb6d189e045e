using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace EldaRia
{
    public static partial class InventoryDL
    {

        /// <summary>
        /// Moves every InventoryAssemblies row from PNumber to MasterPNumber. All matching rows
        /// change at once. If none match, nothing happens and nothing is reported.
        /// </summary>
        public static void UpdateInventoryAssemblies(string MasterPNumber, string PNumber)
        {
            // The connectionStrings section is re-read from the config file on every call, so an
            // edited connection string takes effect without a restart. Every method in this class
            // repeats this.
            ConfigurationManager.RefreshSection("connectionStrings");
            // If this named entry is missing, the indexer returns null and reading
            // .ConnectionString throws NullReferenceException. That happens outside the try, so
            // the caller sees it.
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE InventoryAssemblies SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    // A null part number becomes an empty string. A null argument therefore
                    // matches rows whose PartNumber is '' rather than matching nothing.
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    // Each table is changed on its own connection with no shared transaction. If a
                    // caller merges one part into another across several tables and one call
                    // fails, the tables are left partly moved.
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints invoice lines from PNumber to MasterPNumber. Same rules as
        /// UpdateInventoryAssemblies: all matching rows change, no match is silent, and SQL errors
        /// are swallowed.
        /// </summary>
        public static void UpdateInvoiceLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE InvoiceLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints order lines from PNumber to MasterPNumber, with the same silent-failure rules.
        /// </summary>
        public static void UpdateOrderLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE OrderLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Sets the warehouse only on lines that match both the order number and the part number.
        /// If the order has several lines for the part, all of them change.
        /// </summary>
        public static void UpdateOrderLineWH(string OrderNumber, string PNumber, string WH)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE OrderLine SET Warehouse = @WH WHERE PartNumber = @PNumber AND OrderNumber = @OrderNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@WH", WH ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints quote lines from PNumber to MasterPNumber, with the same silent-failure rules.
        /// </summary>
        public static void UpdateQuoteLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE QuoteLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints invoice serial rows from PNumber to MasterPNumber, with the same silent-failure
        /// rules.
        /// </summary>
        public static void UpdateInvoiceSerials(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE InvoiceSerials SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints serial transaction rows from PNumber to MasterPNumber, with the same
        /// silent-failure rules.
        /// </summary>
        public static void UpdateSerialTransaction(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE SerialTransaction SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Works on the table named "Job Card Parts". The brackets in the query are required
        /// because the name contains spaces. UpdateJobCParts works on a different table, JobCParts.
        /// </summary>
        public static void UpdateJobCardParts(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE [Job Card Parts] SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Repoints JobCParts rows, which is a separate table from [Job Card Parts]. Same
        /// silent-failure rules.
        /// </summary>
        public static void UpdateJobCParts(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "UPDATE JobCParts SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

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
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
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
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    // Each double is sent as a SQL float, so fractional quantities and amounts
                    // carry binary rounding. For example, 0.1 is not stored exactly.
                    myCommand.Parameters.AddWithValue("@OnHandQty", OnHandQty);
                    myCommand.Parameters.AddWithValue("@OnOrderQty", OnOrderQty);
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
                    myCommand.Parameters.AddWithValue("@ConsOHQty", ConsOHQty);
                    // The key parameters come after the deltas. Their order has no effect, because
                    // parameters are bound by name.
                    myCommand.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    myCommand.Parameters.AddWithValue("@MasterWH", MasterWH ?? "");
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Creates a warehouse row with the given on-hand quantity. OnOrderQty, LastReceivedCost
        /// and ConsOHQty start at 0, Location starts empty, and Active starts at 1. No existence
        /// check is made. If a key constraint rejects a duplicate, the SqlException is swallowed
        /// and the existing row stays as it was.
        /// </summary>
        public static void InventoryWHInsert(string PNumber, string WH, double OnHandQty)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The column list and the VALUES list must stay in the same order. OnHandQty
                    // is the third value here.
                    string query = "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, OnOrderQty, LastReceivedCost, Location, Active,ConsOHQty) " +
                    "VALUES  (@PNumber, @WH, @OnHandQty,0,0,'',1,0)";
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.Parameters.AddWithValue("@WH", WH ?? "");
                    myCommand.Parameters.AddWithValue("@OnHandQty", OnHandQty);
                    myCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        public static void InventoryWHInsertCons(string PNumber, string WH, double OnHandQty)
        {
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
                    SqlCommand myCommand = new SqlCommand(query, sqlConnection);
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    myCommand.Parameters.AddWithValue("@WH", WH ?? "");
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
        /// Returns the ObjectType of the serial record that matches part, serial and FARegID. It
        /// returns "" when no row matches, when the stored value is NULL (DBNull.ToString gives
        /// ""), or when a SqlException was swallowed. Callers cannot tell these cases apart.
        /// </summary>
        public static string GetObjectTypeInvSerialNumbers(string ItemCode, string SerialNumber, int FARegID)
        {
            string objType = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string query = "Select Objecttype from InventorySerialNumber where Partnumber = @ItemCode " +
                                           "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(query, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    SqlDataReader reader = oCmd.ExecuteReader();
                    int cnt = 0;

                    // Only the first row read is kept. The query has no ORDER BY, so if several
                    // rows match, which one comes first is not fixed.
                    while (reader.Read())
                    {
                        if (cnt == 0)
                        {
                            objType = reader.GetValue(0).ToString();
                        }
                        cnt++;
                    }

                    // Closing the connection also closes the open reader. The reader is not
                    // disposed on its own.
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
            return objType;
        }

        /// <summary>
        /// Sets TransStore on every serial record matching part, serial and FARegID.
        /// </summary>
        public static void UpdateInventorySerialNumberTransStore(string ItemCode, string SerialNumber, int TransStore, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET TransStore = @TransStore where Partnumber = @ItemCode " +
                                                       "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@TransStore", TransStore);
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Moves a serial record to another part number. The record is matched on the current part,
        /// the serial and FARegID, so a record with the same serial under another FARegID is left
        /// alone.
        /// </summary>
        public static void UpdateInventorySerialNumberItemCode(string NewItemCode, string CurrentItemCode, string SerialNumber, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET PartNumber = @NewItemCode where Partnumber = @CurrentItemCode " +
                                                       "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewItemCode", NewItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@CurrentItemCode", CurrentItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    oCmd.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Stores the enum member's name as text, for example "Asset" rather than its number.
        /// GetObjectTypeInvSerialNumbers returns that same text. Renaming an enum member breaks the
        /// match with rows already stored. The part number is not in the filter, so every part with
        /// this serial and FARegID is updated.
        /// </summary>
        public static void UpdateInventorySerialNumberObjetType(InventoryDL.ObjectType objType, string serialNumber, int faRegId)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET Objecttype = @objType where SerialNumber = @serialNumber AND FARegID = @faRegId";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@objType", objType.ToString());
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@faRegId", faRegId);
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Sets AlternateSerialNumber for this serial within one FARegID, across all part numbers.
        /// </summary>
        public static void UpdateInventorySerialNumberRegNumber(string serialNumber, int faRegId, string NewRegNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET AlternateSerialNumber = @NewRegNumber where SerialNumber = @serialNumber AND FARegID = @faRegId";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewRegNumber", NewRegNumber ?? "");
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@faRegId", faRegId);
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
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET AlternateSerialNumber = @NewRegNumber where SerialNumber = @serialNumber ";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewRegNumber", NewRegNumber ?? "");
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
        /// Renames a serial within one FARegID. If a record already holds NewSERNumber, the result
        /// depends on table constraints. Either two records share the serial, or the SqlException
        /// is swallowed and nothing changes.
        /// </summary>
        public static void UpdateInventorySerialNumberSERNumber(string serialNumber, int faRegId, string NewSERNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET SerialNumber = @NewSERNumber where SerialNumber = @serialNumber AND FARegID = @faRegId";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewSERNumber", NewSERNumber ?? "");
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@faRegId", faRegId);
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// This overload renames the serial on every record that carries it, whatever the FARegID
        /// or part number.
        /// </summary>
        public static void UpdateInventorySerialNumberSERNumber(string serialNumber, string NewSERNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET SerialNumber = @NewSERNumber where SerialNumber = @serialNumber ";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewSERNumber", NewSERNumber ?? "");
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
        /// Moves records with this serial from faRegId to NewFARegID. If faRegId equals NewFARegID,
        /// the rows match but their values do not change.
        /// </summary>
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int faRegId, int NewFARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @serialNumber AND FARegID = @faRegId";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewFARegID", NewFARegID);
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@faRegId", faRegId);
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// This overload moves every record with this serial to NewFARegID, whatever register it
        /// was in.
        /// </summary>
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int NewFARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @serialNumber ";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewFARegID", NewFARegID);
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
        /// Moves to NewFARegID only the records with this serial whose AlternateSerialNumber equals
        /// RegNumber. A null RegNumber becomes '', so it matches only records with an empty
        /// registration, not records where it is NULL.
        /// </summary>
        public static void UpdateInventorySerialNumberFARegID(string serialNumber, int NewFARegID, string RegNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET FARegID = @NewFARegID where SerialNumber = @serialNumber AND AlternateSerialNumber = @RegNumber ";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@NewFARegID", NewFARegID);
                    oCmd.Parameters.AddWithValue("@serialNumber", serialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@RegNumber", RegNumber ?? "");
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
            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "UPDATE InventorySerialNumber SET CostPrice = @CostPrice" +
                                                       ", SellingPrice = @SellingPrice where Partnumber = @ItemCode " +
                                                       "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@CostPrice", CostPrice);
                    oCmd.Parameters.AddWithValue("@SellingPrice", SellingPrice);
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    oCmd.ExecuteNonQuery();

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Returns the warehouse of the matching serial record. As with
        /// GetObjectTypeInvSerialNumbers, "" can mean no match, a NULL value, or a swallowed
        /// SqlException.
        /// </summary>
        public static string GetInventorySerialNumberWarehouse(string ItemCode, string SerialNumber, int FARegID)
        {
            string warehouse = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            var connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string strSQl = "SELECT WareHouse from InventorySerialNumber where Partnumber = @ItemCode " +
                                           "AND SerialNumber = @SerialNumber AND FARegID = @FARegID";
                    SqlCommand oCmd = new SqlCommand(strSQl, sqlConnection);
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    oCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    oCmd.Parameters.AddWithValue("@FARegID", FARegID);
                    SqlDataReader reader = oCmd.ExecuteReader();
                    int cnt = 0;

                    // Only the first row is kept. With no ORDER BY, the first row is not fixed
                    // when several records match.
                    while (reader.Read())
                    {
                        if (cnt == 0)
                        {
                            warehouse = reader.GetValue(0).ToString();
                        }
                        cnt++;
                    }

                    sqlConnection.Close();
                }
            }
            catch (SqlException)
            {
            }
            return warehouse;
        }
    }
}
