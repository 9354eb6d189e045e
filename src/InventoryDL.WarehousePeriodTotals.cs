/*
 * Reads and writes item rows in a SQL Server database through ADO.NET. The working methods set
 * on-hand and consignment quantities, add to or subtract from a per-period quantity-sold column,
 * record stock-adjustment rows, and update serial-number rows. Others read one attribute of an
 * item. Each of these opens its own connection, runs one parameterized command and closes it
 * again. Most of them take the connection string from configuration, but the period sell update
 * takes it from the caller. The two quantity setters read the old value first so the audit log can
 * record both old and new values. SqlExceptions are caught inside each method, so a database error
 * leaves a read at its default value and a write with no effect.
 */
using System;
using System.Configuration;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using System.Net.Mail;
using System.Security.Cryptography;


namespace EldaRia
{	
/// <summary>
/// Summary description for InventoryDL.
/// </summary>
/// 
    public static partial class InventoryDL
    {

    /// <summary>
    /// Sets OnHandQty on every InventoryWarehouse row with this part number, whatever its
    /// warehouse, so all of the item's warehouse rows get the same value. It also stamps
    /// DateOHUpdated with the server's clock.
    /// </summary>
    public static void UpdateInventoryWarehouseQtyOHSETANoWH(string ItemCode, double ThisQty)
    {
        //Set quantity on hand for the item

        try
        {
            // Refreshing the section makes the next read go back to the configuration file, so an
            // edited connection string takes effect without a restart. If the named entry is
            // missing, the indexer returns null and the following .ConnectionString throws a
            // NullReferenceException, which the SqlException handlers do not catch.
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            //get current qty
            double currentQty = InventoryDL.GetInventoryWHOHQtyNoWH(ItemCode);

            // The current quantity is read before this block, so the log gets the value from
            // before the change. If the update throws, the log call below is skipped because it
            // sits after the using block in the same try.
            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string updateString = "UPDATE [InventoryWarehouse] SET [OnHandQty] =  @qty , DateOHUpdated = GETDATE() WHERE  PartNumber = @code";
                    SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                    updateCommand.CommandType = CommandType.Text;
                    updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                    // A null item code is sent as an empty string because AddWithValue with null
                    // leaves the parameter without a value and the command fails. With an empty
                    // code, the update matches only rows whose PartNumber is empty.
                    updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    updateCommand.ExecuteNonQuery();
                    MyConnection.Close();
                }

                // The log runs whenever ExecuteNonQuery returns, even if no row matched. It
                // records the old and new quantities as text, for example "5" and "8" when the
                // stock is set from 5 to 8.
                Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvSetWHOnHandQty, ItemCode, AuditTrail.ObjectType.User, "", currentQty.ToString(), ThisQty.ToString(), "Inventory");
            }
            catch(SqlException) { }
        }
        catch (SqlException) { }

    }


    /// <summary>
    /// Works like the on-hand setter but writes ConsOHQty, reads the old value with the consignment
    /// getter and logs under the consignment action type. It stamps the same DateOHUpdated column,
    /// so that date alone does not show which of the two quantities changed.
    /// </summary>
    public static void UpdateInventoryWarehouseQtyOHSETAConsNoWH(string ItemCode, double ThisQty)
    {
        //Set consignment quantity on hand for the item

        try
        {
                ConfigurationManager.RefreshSection("connectionStrings");
                string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                //get current qty
                double currentQty = InventoryDL.GetInventoryWHOHQtyConsNoWH(ItemCode);

                try
                {
                    using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                    {
                        MyConnection.Open();
                        // As with the on-hand setter, there is no warehouse filter, so every
                        // warehouse row for the part is set.
                        string updateString = "UPDATE [InventoryWarehouse] SET [ConsOHQty] =  @qty , DateOHUpdated = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                        updateCommand.CommandType = CommandType.Text;
                        updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                        updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                        updateCommand.ExecuteNonQuery();
                        MyConnection.Close();
                    }

                    Loging.Log(DateTime.Now, AppSession.UserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvSetWHOnHandQtyCons, ItemCode, AuditTrail.ObjectType.User, "", currentQty.ToString(), ThisQty.ToString(), "Inventory");
                }
                catch (SqlException) { }
            }
        catch (SqlException) { }

    }






    public static void UpdateInventoryWarehouseCost(int InvID, double Cost, double ThisQty, string Warehouse)
    {

    }
    public static void UpdateInventoryWarehouseCost(string ItemCode, double Cost, string Warehouse, string AddOrMinus)
    {

    }
    public static void UpdateInventoryWarehouseCostPeriod(string ItemCode, double Cost, string Warehouse, string AddOrMinus, string Period)
    {

    }

    public static void UpdateInventoryWarehouseQtyBuy(int InvID, double QtyBuy, double ThisQty)
    {

    }
    public static void UpdateInventoryWarehouseQtyBuy(string ItemCode, double QtyBuy, string Warehouse, string AddOrMinus)
    {

    }
    public static void UpdateInventoryWarehouseQtyBuyPeriod(string ItemCode, double Amount, string Warehouse, string AddOrMinus, string Period)
    {

    }


    /// <summary>
    /// Each row is written as a 'STOCK ADJUSTMENT' with TransactionNumber 'NA'. The user is the
    /// current AppSession.UserName, and the timestamp is the server time.
    /// </summary>
    public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Quantity, string Reason)
    {
        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                // The transaction type and number are literals in the SQL text, so only warehouse,
                // part, quantity, reason and user vary. The quantity is stored exactly as passed.
                string InsertString = "INSERT INTO InventoryTransaction (Warehouse, TransactionType," + @"TransactionNumber, PartNumber, Quantity, Reason, [User], [Datetime]) VALUES (@warehouse, 'STOCK ADJUSTMENT','NA',  @part, @qty, @reason, @user, GETDATE())";
                SqlCommand InsertCommand = new SqlCommand(InsertString, MyConnection);
                InsertCommand.CommandType = CommandType.Text;
                // Null text arguments become empty strings so that each parameter carries a value
                // and the insert does not fail for a missing parameter.
                InsertCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                InsertCommand.Parameters.AddWithValue("@part", PartNumber ?? "");
                InsertCommand.Parameters.AddWithValue("@qty", Quantity);
                InsertCommand.Parameters.AddWithValue("@reason", Reason ?? "");
                InsertCommand.Parameters.AddWithValue("@user", AppSession.UserName ?? "");
                InsertCommand.ExecuteNonQuery();

                MyConnection.Close();
            }
        }
        catch (SqlException) { }

    }


    public static void UpdateInventoryWarehouseQtySell(string itemCode, double thisQty, string warehouse, string addOrMinus, SqlConnection externalConn = null)
    {

    }
    /// <summary>
    /// Adds to or subtracts from one period's quantity-sold column for a single part and warehouse,
    /// using the connection string given by the caller instead of the configured one.
    /// </summary>
    public static void UpdateInventoryWarehouseQtySell(string ItemCode, double ThisQty, string Warehouse, string AddOrMinus, string Period, string strConnString)
    {
        //Update Warehouse period Qty sold when adding or subtracting

        try
        {
            // A one-character period is left-padded, so "7" becomes "07" and the column becomes
            // QtySellThis07. An empty period becomes "0". A null period throws a
            // NullReferenceException here, which neither handler catches.
            if (Period.Length < 2) { Period = "0" + Period; }
            // The period is concatenated into the SQL text as part of a column name, because
            // identifiers cannot be parameters. Non-digit input therefore ends the method before
            // any SQL is built.
            if (!Period.All(char.IsDigit)) { return; }
            string strQtySell = "QtySellThis" + Period;

            // The operator also goes into the SQL text. Only a trimmed "+" or "-" is accepted; any
            // other value, including null, returns quietly without updating anything.
            string sign = (AddOrMinus ?? "").Trim();
            if (sign != "+" && sign != "-") { return; }

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(strConnString))
                {
                    MyConnection.Open();
                    // Example: period "7", sign "-" and qty 2 give QtySellLast = 2 and
                    // QtySellThis07 = QtySellThis07 - 2 on the matching row. QtySellLast is
                    // overwritten with the quantity whichever sign is used. If the period column
                    // is NULL, SQL arithmetic leaves it NULL.
                    string updateString = "UPDATE [InventoryWarehouse] SET [QtySellLast] = @qty, [" + strQtySell + "]  = ([" + strQtySell + "]  " + sign + " @qty) WHERE  PartNumber = @code AND WareHouse = @warehouse";
                    SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                    updateCommand.CommandType = CommandType.Text;
                    updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                    updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    updateCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                    updateCommand.ExecuteNonQuery();
                    MyConnection.Close();
                }
            }
            catch (SqlException) { }
        }
        catch (SqlException) { }
    }
    public static void UpdateInventoryWarehouseQtySellPeriod(string ItemCode, double ThisQty, string Warehouse, string AddOrMinus, string Period)
    {

    }

    public static void UpdateInventoryWarehouseAmountSell(int invID, double amountSell, double thisQty, SqlConnection externalConn = null)
    {

    }

    public static void UpdateInventoryWarehouseAmountSell(string ItemCode, double AmountSell, string Warehouse)
    {

    }

    public static void UpdateInventoryWarehouseAmountSell(string ItemCode, double AmountSell, string Warehouse, string Period, string strConnString)
    {

    }
    public static void UpdateInventoryWarehouseAmountSellPeriod(string ItemCode, double Amount, string Warehouse, string AddOrMinus, string Period)
    {

    }

    /// <summary>
    /// Points a serial-number row at an invoice. It matches on part and serial in any warehouse,
    /// and ObjectType is stored as the text returned by its ToString().
    /// </summary>
    public static void UpdateInvSerialNumObjectTypeOLD(string InvoiceNumber, ObjectType ObjectType, string ItemCode, string SerialNumber)
    {
        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string UpdateString = "UPDATE InventorySerialNumber SET ObjectNumber = @invoice, ObjectType = @type WHERE PartNumber = @itemCode AND SerialNumber = @serial";
                SqlCommand UpdateCommand = new SqlCommand(UpdateString, MyConnection);
                UpdateCommand.CommandType = CommandType.Text;
                UpdateCommand.Parameters.AddWithValue("@invoice", InvoiceNumber ?? "");
                UpdateCommand.Parameters.AddWithValue("@type", ObjectType.ToString());
                UpdateCommand.Parameters.AddWithValue("@itemCode", ItemCode ?? "");
                UpdateCommand.Parameters.AddWithValue("@serial", SerialNumber ?? "");
                UpdateCommand.ExecuteNonQuery();

                MyConnection.Close();
            }
        }
        catch (SqlException) { }


    }



    /// <summary>
    /// Flags the serial-number row as closed by setting TransactionClosed to 1. Unlike the serial
    /// update above, it also requires the warehouse to match. When no row matches, nothing changes
    /// and no error is raised.
    /// </summary>
    public static void UpdateInvSerialNumClosed(string ItemCode, string Warehouse, string SerialNumber)
    {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string updateString = "UPDATE InventorySerialNumber SET TransactionClosed = 1 " + @"WHERE PartNumber = @code AND SerialNumber = @serial AND WareHouse = @warehouse";
                    SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                    updateCommand.CommandType = CommandType.Text;
                    updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    updateCommand.Parameters.AddWithValue("@serial", SerialNumber ?? "");
                    updateCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                    updateCommand.ExecuteNonQuery();

                    MyConnection.Close();
                }
            }
            catch (SqlException) { }
    }




    /// <summary>
    /// Returns the item's InventoryCategory column as text. It gives "" when no row is found, when
    /// the value is NULL (DBNull converts to an empty string) or when a SqlException occurs.
    /// </summary>
    public static string GetInventoryItemBrand(string ItemCode)
    {
        //Get Item Category Details
        string Result = "";

        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string SelectString = "SELECT InventoryCategory from Inventory where Partnumber = @code";
                SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                SelectCommand.CommandType = CommandType.Text;
                SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                SqlDataReader aReader = SelectCommand.ExecuteReader();
                // If several Inventory rows share the part number, each read overwrites Result, so
                // the last row returned wins.
                while (aReader.Read())
                { Result = aReader.GetValue(0).ToString(); }

                MyConnection.Close();
            }
        }
        catch (SqlException) { }

        return Result;
    }

    /// <summary>
    /// Returns the NotTally flag. It stays false when the item is missing, the column is NULL or
    /// the query fails, so a caller cannot tell those cases from a stored false.
    /// </summary>
    public static bool GetInventoryNotTally(string ItemCode)
    {
        //Not Tally record to know if item should be ignored frpom any stock tallies
        bool Result = false;

        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string SelectString = "SELECT NotTally from Inventory where Partnumber = @code";
                SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                SelectCommand.CommandType = CommandType.Text;
                SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                SqlDataReader aReader = SelectCommand.ExecuteReader();
                while (aReader.Read())
                {
                    // NULL is checked first because Convert.ToBoolean on DBNull throws an
                    // InvalidCastException, which the SqlException handler would not catch.
                    if (!(aReader.GetValue(0) == System.DBNull.Value))
                    {
                        Result = Convert.ToBoolean(aReader.GetValue(0));
                    }
                }
                MyConnection.Close();
            }
        }
        catch (SqlException) { }

        return Result;
    }




    /// <summary>
    /// Returns MarkUpPerc as a double. A missing item, a NULL value and a failed query all give 0,
    /// which looks the same as a stored markup of zero.
    /// </summary>
    public static double GetInventoryCurrentMarkup(string ItemCode)
    {
        //markup %
        double Result = 0;

        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string SelectString = "SELECT MarkUpPerc from Inventory where Partnumber = @code";
                SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                SelectCommand.CommandType = CommandType.Text;
                SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                SqlDataReader aReader = SelectCommand.ExecuteReader();
                while (aReader.Read())
                {
                    if (!(aReader.GetValue(0) == System.DBNull.Value))
                    {
                        Result = Convert.ToDouble(aReader.GetValue(0));
                    }
                }
                MyConnection.Close();
            }
        }
        catch (SqlException) { }

        return Result;
    }
}
}
