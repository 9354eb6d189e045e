using System;
using System.Configuration;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using BarcodeLib;
using System.Net.Mail;
using DevExpress.Utils.Serializing;
using System.Security.Cryptography;
using melvinix;


namespace EldaRia
{	
/// <summary>
/// Summary description for InventoryDL.
/// </summary>
/// 
    public static partial class InventoryDL
    {

    /// <summary>
    /// There is no warehouse filter, so the same on-hand quantity is written to every warehouse row
    /// of the part.
    /// </summary>
    public static void UpdateInventoryWarehouseQtyOHSETANoWH(string ItemCode, double ThisQty)
    {
        //Set quantity on hand for the item

        try
        {
            // The connection string section is refreshed so that edits to the config file are
            // picked up without a restart.
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            //get current qty
            double currentQty = InventoryDL.GetInventoryWHOHQtyNoWH(ItemCode);

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string updateString = "UPDATE [InventoryWarehouse] SET [OnHandQty] =  @qty , DateOHUpdated = GETDATE() WHERE  PartNumber = @code";
                    SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                    updateCommand.CommandType = CommandType.Text;
                    updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                    updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    updateCommand.ExecuteNonQuery();
                    MyConnection.Close();
                }

                // The audit entry is written only if the update did not throw. SQL errors are
                // swallowed, so a failed update leaves no trace and no signal to the caller.
                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvSetWHOnHandQty, ItemCode, AuditTrail.ObjectType.User, "", currentQty.ToString(), ThisQty.ToString(), "Inventory");
            }
            catch(SqlException) { }
        }
        catch (SqlException) { }

    }

    /// <summary>
    /// This sets the consignment quantity for one part in one warehouse. The caller's reason text
    /// is recorded in the audit trail.
    /// </summary>
    public static void UpdateInventoryWarehouseQtyOHSETACons(string ItemCode, double ThisQty, string Warehouse, string Reason)
    {
        //Set consignment quantity on hand for the item in the warehouse
        try
        {
                ConfigurationManager.RefreshSection("connectionStrings");
                string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                //get current qty
                double currentQty = InventoryDL.GetInventoryWHOHQtyCons(ItemCode, Warehouse);

                try
                {
                    using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                    {
                        MyConnection.Open();
                        string updateString = "UPDATE [InventoryWarehouse] SET [ConsOHQty] =  @qty , DateOHUpdated = GETDATE() WHERE  PartNumber = @code AND WareHouse = @warehouse";
                        SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                        updateCommand.CommandType = CommandType.Text;
                        updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                        updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                        updateCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                        updateCommand.ExecuteNonQuery();
                        MyConnection.Close();
                    }

                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvSetWHOnHandQtyCons, ItemCode, AuditTrail.ObjectType.User, Warehouse, currentQty.ToString(), ThisQty.ToString(), Reason);
                }
                catch (SqlException) { }
        }
        catch (SqlException) { }

    }

    /// <summary>
    /// There is no warehouse filter, so the consignment quantity is set on every warehouse row of
    /// the part.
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
                        string updateString = "UPDATE [InventoryWarehouse] SET [ConsOHQty] =  @qty , DateOHUpdated = GETDATE() WHERE  PartNumber = @code";
                        SqlCommand updateCommand = new SqlCommand(updateString, MyConnection);
                        updateCommand.CommandType = CommandType.Text;
                        updateCommand.Parameters.AddWithValue("@qty", ThisQty);
                        updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                        updateCommand.ExecuteNonQuery();
                        MyConnection.Close();
                    }

                    Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.User, AuditTrail.ActionType.InvSetWHOnHandQty, ItemCode, AuditTrail.ObjectType.User, "", currentQty.ToString(), ThisQty.ToString(), "Inventory");
                }
                catch (SqlException) { }
            }
        catch (SqlException) { }

    }

    // NEW wrapper: true = succès, false = échec (avec exception propagée si erreur SQL)
    public static bool UpdateInventoryWarehouseQtyOHNewQty(
        string ItemCode,
        double ThisQty,
        string Warehouse,
        SqlConnection externalConn = null)
    {
        // A caller-supplied connection must already be open and is never disposed here. Only a
        // connection this method opens itself is released in the finally block.
        SqlConnection conn = externalConn;
        bool createdHere = false;
        try
        {
            if (conn == null)
            {
                string connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                conn = new SqlConnection(connString);
                conn.Open();
                createdHere = true;
            }

            // Lire l’ancienne quantité
            double oldQty = InventoryDL.GetInventoryWHOHQty(ItemCode, Warehouse, conn);

            // Mise à jour SQL Server pour ce qui est de la quantité en main 
            // en ajoutant la variation dans le magasin
            string sql = @"UPDATE [InventoryWarehouse] 
                       SET [OnHandQty] = @qty, 
                           DateOHUpdated = GETDATE() 
                       WHERE PartNumber = @code AND WareHouse = @warehouse";
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@qty", ThisQty);
                cmd.Parameters.AddWithValue("@code", ItemCode);
                cmd.Parameters.AddWithValue("@warehouse", Warehouse);
                // True is returned only when a row for this part and warehouse exists. When no row
                // matches, nothing is logged and the method returns false.
                int affected = cmd.ExecuteNonQuery();
                if (affected > 0)
                {
                    // Loging du changement 
                    Loging.Log(DateTime.Now,   PubClass.PUserName, 
                        AuditTrail.FunctionType.User,
                        AuditTrail.ActionType.InvSetWHOnHandQty,
                        ItemCode,
                        AuditTrail.ObjectType.User,
                        Warehouse,
                        oldQty.ToString(), ThisQty.ToString(), "Inventory",
                        conn);
                    return true;
                }
            }
        }
        catch (SqlException)
        {
            // SQL and other errors are rethrown so the caller can tell a failure apart from a
            // false "no row matched" result.
            throw;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            // Only a connection created in this method is disposed, which leaves the caller's
            // connection usable after the call.
            if (createdHere && conn != null)
                conn.Dispose();
        }

        // Si on tombe ici, succès non confirmé
        return false;
    }



    /// <summary>
    /// This works like the on-hand version but sets ConsOHQty. It returns true only when a matching
    /// row was updated and logged.
    /// </summary>
    public static bool UpdateInventoryWarehouseQtyOHNewQtyCons(string ItemCode, double ThisQty, string Warehouse, SqlConnection externalConn = null)
    {
        SqlConnection conn = externalConn;
        bool createdHere = false;

        try
        {
            if (conn == null)
            {
                string connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                conn = new SqlConnection(connString);
                conn.Open();
                createdHere = true;
            }

            // Lire l’ancienne quantité
            double oldQty = InventoryDL.GetInventoryWHOHQty(ItemCode, Warehouse, conn);

            string sql = @"UPDATE [InventoryWarehouse] 
                       SET [ConsOHQty] = @qty, 
                           DateOHUpdated = GETDATE() 
                       WHERE PartNumber = @code AND WareHouse = @warehouse";
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@qty", ThisQty);
                cmd.Parameters.AddWithValue("@code", ItemCode);
                cmd.Parameters.AddWithValue("@warehouse", Warehouse);
                // When zero rows are affected, no audit entry is written and the method falls
                // through to return false.
                int affected = cmd.ExecuteNonQuery();
                if (affected > 0)
                {
                    Loging.Log(DateTime.Now, PubClass.PUserName,
                    AuditTrail.FunctionType.User,
                    AuditTrail.ActionType.InvSetWHOnHandQty,
                    ItemCode,
                    AuditTrail.ObjectType.User,
                    Warehouse,
                    oldQty.ToString(), ThisQty.ToString(), "Inventory",
                    conn);
                    return true;
                }
            }
        }
        catch (SqlException)
        {
            throw;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (createdHere && conn != null)
                conn.Dispose();
        }

        return false;
    }

    public static void UpdateInventoryWarehouseOOQty(string ItemCode, double ThisQty, string Warehouse, string AddOrMinus)
    {
        //Update Warehouse  quantity on order when adding or subtracting

        try
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            // The sign is concatenated into the SQL, so only a trimmed "+" or "-" is allowed.
            // Anything else returns silently with no update.
            string sign = (AddOrMinus ?? "").Trim();
            if (sign != "+" && sign != "-") { return; }

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    // This adjusts OnOrderQty relative to its current value. For example, 20 with
                    // sign "+" and qty 5 gives 25.
                    string updateString = "UPDATE [InventoryWarehouse] SET [OnOrderQty] = [OnOrderQty] " + sign + " @qty WHERE  PartNumber = @code AND WareHouse = @warehouse";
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

    /// <summary>
    /// This overwrites OnOrderQty with an absolute value instead of adjusting it.
    /// </summary>
    public static void UpdateInventoryWarehouseOOQtySET(string ItemCode, double ThisQty, string Warehouse)
    {
        //Update Warehouse  quantity on order when setting the amount

        try
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string updateString = "UPDATE [InventoryWarehouse] SET [OnOrderQty] = @qty WHERE  PartNumber = @code AND WareHouse = @warehouse";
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
    /// current PubClass.PUserName, and the timestamp is the server time.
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
                string InsertString = "INSERT INTO InventoryTransaction (Warehouse, TransactionType," + @"TransactionNumber, PartNumber, Quantity, Reason, [User], [Datetime]) VALUES (@warehouse, 'STOCK ADJUSTMENT','NA',  @part, @qty, @reason, @user, GETDATE())";
                SqlCommand InsertCommand = new SqlCommand(InsertString, MyConnection);
                InsertCommand.CommandType = CommandType.Text;
                InsertCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                InsertCommand.Parameters.AddWithValue("@part", PartNumber ?? "");
                InsertCommand.Parameters.AddWithValue("@qty", Quantity);
                InsertCommand.Parameters.AddWithValue("@reason", Reason ?? "");
                InsertCommand.Parameters.AddWithValue("@user", melvinix.PubClass.PUserName ?? "");
                InsertCommand.ExecuteNonQuery();

                MyConnection.Close();
            }
        }
        catch (SqlException) { }

    }
    /// <summary>
    /// This works like the overload above, but the caller chooses the transaction type. A null type
    /// is stored as an empty string.
    /// </summary>
    public static void InsertInventoryTransaction(string Warehouse, string PartNumber, double Quantity, string AdjType, string Reason)
    {
        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string InsertString = "INSERT INTO InventoryTransaction (Warehouse, TransactionType," + @"TransactionNumber, PartNumber, Quantity, Reason, [User], [Datetime]) VALUES (@warehouse, @adjType,'NA', @part, @qty, @reason, @user, GETDATE())";
                SqlCommand InsertCommand = new SqlCommand(InsertString, MyConnection);
                InsertCommand.CommandType = CommandType.Text;
                InsertCommand.Parameters.AddWithValue("@warehouse", Warehouse ?? "");
                InsertCommand.Parameters.AddWithValue("@adjType", AdjType ?? "");
                InsertCommand.Parameters.AddWithValue("@part", PartNumber ?? "");
                InsertCommand.Parameters.AddWithValue("@qty", Quantity);
                InsertCommand.Parameters.AddWithValue("@reason", Reason ?? "");
                InsertCommand.Parameters.AddWithValue("@user", melvinix.PubClass.PUserName ?? "");
                InsertCommand.ExecuteNonQuery();

                MyConnection.Close();
            }
        }
        catch (SqlException) { }

    }


    public static void UpdateInventoryWarehouseQtySell(string itemCode, double thisQty, string warehouse, string addOrMinus, SqlConnection externalConn = null)
    {

    }
    public static void UpdateInventoryWarehouseQtySell(string ItemCode, double ThisQty, string Warehouse, string AddOrMinus, string Period, string strConnString)
    {
        //Update Warehouse period Qty sold when adding or subtracting

        try
        {
            // The period is padded to two digits and must be all digits, because it becomes part
            // of a column name written straight into the SQL text. For example, "3" becomes "03"
            // and selects QtySellThis03, while "3a" returns without any update.
            if (Period.Length < 2) { Period = "0" + Period; }
            if (!Period.All(char.IsDigit)) { return; }
            string strQtySell = "QtySellThis" + Period;

            // Only "+" or "-" is accepted, because the sign is spliced into the SQL text. Any
            // other value, including null or empty, returns without touching the row.
            string sign = (AddOrMinus ?? "").Trim();
            if (sign != "+" && sign != "-") { return; }

            try
            {
                // This overload takes its connection string from the caller instead of reading the
                // configuration.
                using (SqlConnection MyConnection = new SqlConnection(strConnString))
                {
                    MyConnection.Open();
                    // QtySellLast is overwritten with this quantity, while the period column is
                    // adjusted by it. For example, with QtySellThis03 = 10, sign "-" and qty 4,
                    // the result is QtySellThis03 = 6 and QtySellLast = 4.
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
    /// The object type is stored as the enum name text. Null arguments become empty strings, and
    /// SQL errors are swallowed.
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
    /// This returns true only when a serial row with this part and serial number was updated. SQL
    /// errors propagate to the caller.
    /// </summary>
    public static bool UpdateInvSerialNumObjectType(
    string invoiceNumber,
    ObjectType objectType,
    string itemCode,
    string serialNumber,
    SqlConnection externalConn = null)
    {
        SqlConnection conn = externalConn;
        bool createdHere = false;
        try
        {
            if (conn == null)
            {
                string connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                conn = new SqlConnection(connString);
                conn.Open();
                createdHere = true;
            }

            string sql = @"UPDATE InventorySerialNumber 
                       SET ObjectNumber = @invoice, 
                           ObjectType = @type 
                       WHERE PartNumber = @itemCode AND SerialNumber = @serial";
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@invoice", invoiceNumber);
                // ObjectType is stored as its enum name, such as the text of the member, not its
                // numeric value.
                cmd.Parameters.AddWithValue("@type", objectType.ToString());
                cmd.Parameters.AddWithValue("@itemCode", itemCode);
                cmd.Parameters.AddWithValue("@serial", serialNumber);

                int affected = cmd.ExecuteNonQuery();
                return affected > 0;
            }
        }
        catch (SqlException)
        {
            throw;
        }
        finally
        {
            if (createdHere && conn != null)
                conn.Dispose();
        }
    }

    /// <summary>
    /// Rows are matched by FARegID instead of part and serial number, so every serial row carrying
    /// that ID is updated.
    /// </summary>
    public static bool UpdateInvSerialNumObjectTypeFA(
    string invoiceNumber,
    ObjectType objectType,
    int faRegId,
    SqlConnection externalConn = null)
    {
        SqlConnection conn = externalConn;
        bool createdHere = false;

        try
        {
            if (conn == null)
            {
                string connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                conn = new SqlConnection(connString);
                conn.Open();
                createdHere = true;
            }

            string sql = @"UPDATE InventorySerialNumber 
                       SET ObjectNumber = @invoice, 
                           ObjectType = @type 
                       WHERE FARegID = @id";

            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@invoice", invoiceNumber);
                cmd.Parameters.AddWithValue("@type", objectType.ToString());
                cmd.Parameters.AddWithValue("@id", faRegId);

                int affected = cmd.ExecuteNonQuery();
                return affected > 0;
            }
        }
        catch (SqlException)
        {
            throw;
        }
        finally
        {
            if (createdHere && conn != null)
                conn.Dispose();
        }
    }

    /// <summary>
    /// This marks a serial as closed (TransactionClosed = 1) only when part, serial and warehouse
    /// all match. No match is a silent no-op.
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
    /// Both date columns are set from the database server clock with GETDATE().
    /// </summary>
    public static void UpdateInventoryLastSellingDate(string ItemCode, DateTime SellDate)
    {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string UpdateString = "UPDATE Inventory SET LastSellingDate = GETDATE(), LastActionDate = GETDATE() WHERE PartNumber = @code";
                    SqlCommand InsertCommand = new SqlCommand(UpdateString, MyConnection);
                    InsertCommand.CommandType = CommandType.Text;
                    InsertCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    InsertCommand.ExecuteNonQuery();

                    MyConnection.Close();
                }
            }
            catch (SqlException) { }

        
    }

    /// <summary>
    /// This works like the overload above but uses a caller-supplied connection string.
    /// </summary>
    public static void UpdateInventoryLastSellingDate(string ItemCode, DateTime SellDate, string strConnString)
    {
        try
        {
            using (SqlConnection myConnection = new SqlConnection(strConnString))
            {
                myConnection.Open();
                string updateString = "UPDATE Inventory SET LastSellingDate = GETDATE(), LastActionDate = GETDATE() WHERE PartNumber = @code";
                SqlCommand updateCommand = new SqlCommand(updateString, myConnection);
                updateCommand.CommandType = CommandType.Text;
                updateCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                updateCommand.ExecuteNonQuery();

                myConnection.Close();
            }
        }
        catch (SqlException) { }


    }
    /// <summary>
    /// Only LastActionDate is touched here. LastSellingDate is left as it is.
    /// </summary>
    public static void UpdateInventoryLastActionDate(string ItemCode)
    {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string UpdateString = "UPDATE Inventory SET LastActionDate = GETDATE() WHERE PartNumber = @code";
                    SqlCommand InsertCommand = new SqlCommand(UpdateString, MyConnection);
                    InsertCommand.CommandType = CommandType.Text;
                    InsertCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    InsertCommand.ExecuteNonQuery();

                    MyConnection.Close();
                }
            }
            catch (SqlException) { }

    }

    /// <summary>
    /// An unknown part, or a SQL error, returns an empty string.
    /// </summary>
    public static string GetInventoryItemType(string ItemCode)
    {
        //Get Inventory Item Type Details
        string Result = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string SelectString = "SELECT InventoryType from Inventory where Partnumber = @code";
                    SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                    SelectCommand.CommandType = CommandType.Text;
                    SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    SqlDataReader aReader = SelectCommand.ExecuteReader();
                    // If several rows share the part number, the value from the last row read is
                    // returned.
                    while (aReader.Read())
                    { Result = aReader.GetValue(0).ToString(); }

                    MyConnection.Close();
                }
            }
            catch (SqlException) { }

        return Result;
    }

    /// <summary>
    /// An unknown part, or a SQL error, returns an empty string.
    /// </summary>
    public static string GetInventoryItemGroup(string ItemCode)
    {
        //Get Item Group Details
        string Result = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
                {
                    MyConnection.Open();
                    string SelectString = "SELECT InventoryGroup from Inventory where Partnumber = @code";
                    SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                    SelectCommand.CommandType = CommandType.Text;
                    SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                    SqlDataReader aReader = SelectCommand.ExecuteReader();
                    while (aReader.Read())
                    { Result = aReader.GetValue(0).ToString(); }

                    MyConnection.Close();
                }
            }
            catch (SqlException) { }


        return Result;
    }

    /// <summary>
    /// This reads the InventoryCategory column. An unknown part returns an empty string.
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
                while (aReader.Read())
                { Result = aReader.GetValue(0).ToString(); }

                MyConnection.Close();
            }
        }
        catch (SqlException) { }

        return Result;
    }

    /// <summary>
    /// A missing part or a NULL NotTally value is treated as false.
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
                    // DBNull is skipped so Convert.ToBoolean is never given a null. Such a row
                    // leaves the result false.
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
    /// A missing part or a NULL BOM value is treated as false.
    /// </summary>
    public static bool GetInventoryBOM(string ItemCode)
    {
        //BOM record to know if item should be treated as an assemly for stock considerations
        bool Result = false;

        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string SelectString = "SELECT BOM from Inventory where Partnumber = @code";
                SqlCommand SelectCommand = new SqlCommand(SelectString, MyConnection);
                SelectCommand.CommandType = CommandType.Text;
                SelectCommand.Parameters.AddWithValue("@code", ItemCode ?? "");
                SqlDataReader aReader = SelectCommand.ExecuteReader();
                while (aReader.Read())
                {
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
    /// There is no catch here, so SQL errors reach the caller. Only a connection opened in this
    /// method is closed, so a passed-in connection stays open.
    /// </summary>
    public static bool GetInventoryNonStock(string itemCode, SqlConnection existingConn = null)
    {
        bool result = false;
        bool ownsConn = false;
        SqlConnection conn = existingConn;

        try
        {
            if (conn == null)
            {
                string sqlConStr = ConfigurationManager
                    .ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"]
                    .ConnectionString;
                conn = new SqlConnection(sqlConStr);
                conn.Open();
                ownsConn = true;
            }

            string query = "SELECT NonStockItem FROM Inventory WHERE Partnumber = @ItemCode";
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@ItemCode", itemCode);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. A missing row or a NULL value gives false.
                    if (reader.Read() && reader[0] != DBNull.Value)
                        result = Convert.ToBoolean(reader[0]);
                }
            }
        }
        finally
        {
            if (ownsConn && conn != null)
                conn.Close();
        }

        return result;
    }

    /// <summary>
    /// A missing part, a NULL cost or a SQL error returns 0.
    /// </summary>
    public static double GetInventoryStandardCost(string ItemCode)
    {
        //Standard Cost
        double Result = 0;

        ConfigurationManager.RefreshSection("connectionStrings");
        string sqlConStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

        try
        {
            using (SqlConnection MyConnection = new SqlConnection(sqlConStr))
            {
                MyConnection.Open();
                string SelectString = "SELECT StandardCost from Inventory where Partnumber = @code";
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

    /// <summary>
    /// This returns MarkUpPerc as stored. A missing part, a NULL value or a SQL error returns 0.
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
