using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace EldaRia
{
    public static partial class InventoryDL
    {

        /// <summary>
        ///Method to Delete the Type links of a Brand
        /// </summary>
        /// <param name="IType"></param>
        /// <param name="Brand"></param>

        public static void DeleteCodeLinksTBTypesFromBrand(string IType, string Brand)
        {
            // Only SqlException is caught, here and in the inner block. A failed delete returns
            // silently, so callers get no sign of whether any rows were removed.
            try
            {
                // Re-reads the connectionStrings section from the config file on every call, so an
                // edited connection string takes effect without restarting. Every method in this
                // class repeats this step.
                ConfigurationManager.RefreshSection("connectionStrings");
                // The key is looked up by its full settings name. If the entry is absent, the
                // indexer returns null and .ConnectionString throws a NullReferenceException,
                // which neither catch block handles.
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Both type and brand must match, so this removes only the links for one
                        // type and brand pair. Other types under the same brand are kept.
                        string sql = "DELETE FROM CodeLinksTB WHERE InventoryType = @InventoryType AND InventoryBrand = @InventoryBrand";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        // A null argument becomes an empty string. It then matches rows holding ''
                        // and never rows holding SQL NULL, because '=' is never true against NULL.
                        cmd.Parameters.AddWithValue("@InventoryType", IType ?? "");
                        cmd.Parameters.AddWithValue("@InventoryBrand", Brand ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }

        public static void DeleteFromCodes(string Code, string CodeType)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Both Code and CodeType must match, so the same code under another
                        // CodeType survives.
                        string sql = "DELETE FROM Codes WHERE Code = @Code AND CodeType = @CodeType";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        // A null code becomes '' and cannot reach NULL codes, because '=' is never
                        // true against NULL. Those rows are removed only by DeleteFromCodesISNULL.
                        cmd.Parameters.AddWithValue("@Code", Code ?? "");
                        cmd.Parameters.AddWithValue("@CodeType", CodeType ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }

        public static void DeleteFromCodesISNULL()
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // This deletes every Codes row whose Code is NULL, whatever its CodeType.
                        // There is no parameter, so the effect is the same on every call.
                        string sql = "DELETE FROM Codes WHERE Code IS NULL";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        ///Delete From Inventory Warehouse
        /// </summary>
        /// <param name="PartNumber"></param>
        public static void DeleteFromInventoryWH(string PartNumber)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // This removes every warehouse row for the part number, across all
                        // warehouses. Use the int overload to remove a single row.
                        string sql = "DELETE FROM InventoryWarehouse WHERE PartNumber = @PartNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }




        /// <summary>
        ///Method to delete Inventory WH by ID
        /// </summary>
        /// <param name="ID"></param>
        public static void DeleteFromInventoryWH(int ID)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Deletes one warehouse row by its ID. A nonexistent ID affects zero rows
                        // and raises no error.
                        string sql = "DELETE FROM InventoryWarehouse WHERE ID = @ID";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ID", ID);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }



        /// <summary>
        /// Delete From Inventory
        /// </summary>
        /// <param name="PartNumber"></param>
        public static void DeleteFromInventory(string PartNumber)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Only the Inventory row is removed. Warehouse, serial and transaction
                        // rows for the part are left untouched, so call CanDeleteInventory first
                        // to confirm that no document lines reference the part.
                        string sql = "DELETE FROM Inventory WHERE PartNumber = @PartNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }



        /// <summary>
        ///Delete From Inventory by ID
        /// </summary>
        /// <param name="IDPartNumber"></param>
        public static void DeleteFromInventory(int IDPartNumber)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Matches on the row ID rather than the part number, so other Inventory
                        // rows with the same part number survive.
                        string sql = "DELETE FROM Inventory WHERE ID = @ID";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ID", IDPartNumber);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }



        /// <summary>
        ///Delete From Inventory Serial Number
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <param name="FAREGID"></param>
        public static void DeleteFromInventorySerialNumber(string SerialNumber, int FAREGID)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // A serial number is removed only when it is tied to the given FARegID.
                        // The same serial under another FARegID stays.
                        string sql = "DELETE FROM InventorySerialNumber WHERE SerialNumber = @SerialNumber AND FARegID = @FARegID";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                        cmd.Parameters.AddWithValue("@FARegID", FAREGID);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }


        /// <summary>
        ///Delete From Inventory Serial Number by ID
        /// </summary>
        /// <param name="ISID"></param>
        public static void DeleteFromInventorySerialNumber(int ISID)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Deletes by the ISID key alone, whatever the serial number or FARegID.
                        string sql = "DELETE FROM InventorySerialNumber WHERE ISID = @ISID";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ISID", ISID);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }



        /// <summary>
        ///Method to Check if item is allowed to delete in Inventory
        /// </summary>
        /// <param name="PartNumber"></param>
        public static bool CanDeleteInventory(string PartNumber)
        {
            // Starts as true. If no row comes back because the part is not in Inventory, or if the
            // query throws a SqlException, the method reports that the part may be deleted.
            bool flag = true;
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    // The query left-joins every document-line table onto Inventory. Column 0 is
                    // the part itself, and columns 1 to 7 are the CCV, credit note, GRV, invoice,
                    // order, quote and IBT line part numbers. A column is non-null only when that
                    // table references the part. DISTINCT keeps the join fan-out from returning
                    // many identical rows.
                    string sql = "SELECT DISTINCT \r\n                         Inventory.PartNumber, CCVLine.PartNumber AS CCV, CreditNoteLine.PartNumber AS CRED, GRVLine.PartNumber AS GRV, InvoiceLine.PartNumber AS INV, \r\n                         OrderLine.PartNumber AS ORDERL, QuoteLine.PartNumber AS QUOTE, TransfersIBTLines.PartNumber AS IBT\r\n                         FROM Inventory LEFT OUTER JOIN\r\n                         QuoteLine ON Inventory.PartNumber = QuoteLine.PartNumber LEFT OUTER JOIN\r\n                         OrderLine ON Inventory.PartNumber = OrderLine.PartNumber LEFT OUTER JOIN\r\n                         InvoiceLine ON Inventory.PartNumber = InvoiceLine.PartNumber LEFT OUTER JOIN\r\n                         GRVLine ON Inventory.PartNumber = GRVLine.PartNumber LEFT OUTER JOIN\r\n                         CreditNoteLine ON Inventory.PartNumber = CreditNoteLine.PartNumber LEFT OUTER JOIN\r\n                         CCVLine ON Inventory.PartNumber = CCVLine.PartNumber LEFT OUTER JOIN\r\n                         TransfersIBTLines ON Inventory.PartNumber = TransfersIBTLines.PartNumber \r\n                         WHERE (Inventory.PartNumber = @PartNumber)";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    while (foundReader.Read())
                    {

                        // The loop runs over columns 1 to 7 and skips column 0, which always holds
                        // the part number itself. If a joined table is added to the SELECT, this
                        // upper bound has to grow with it.
                        for (int i = 1; i < 8; i++)
                        {
                            if (foundReader.GetValue(i) != System.DBNull.Value)
                            {
                                // One referencing line in any table, on any row, is enough to
                                // block deletion. The flag never returns to true.
                                flag = false;
                            }
                        }
                        
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
            return flag;
        }


        /// <summary>
        ///Method to Check if item is allowed to delete in Inventory Warehouse
        /// </summary>
        /// <param name="PartNumber"></param>
        public static bool CanDeleteInventoryWH(string PartNumber)
        {
            // Starts as true, so deletion is allowed unless the part still exists in Inventory. If
            // the query fails, the result also stays true.
            bool flag = true;
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    // This checks Inventory, not InventoryWarehouse. A warehouse entry may be
                    // deleted only once the master Inventory row is gone.
                    string sql = "SELECT\r\n                         Inventory.PartNumber\r\n                         FROM Inventory \r\n                         WHERE (Inventory.PartNumber = @PartNumber)";

                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();


                    while (foundReader.Read())
                    {

                        // Column 0 is the matched part number, which is non-null for any returned
                        // row. Any match therefore blocks deletion.
                        if (foundReader.GetValue(0) != System.DBNull.Value)
                        {
                            flag = false;
                        }

                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
            return flag;
        }

        /// <summary>
        ///Delete From Inventory by Part Number and Barcode
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="Barcode"></param>
        public static void DeleteFromInventoryPB(string PartNumber, string Barcode)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // Both part number and barcode must match. This removes only one barcode
                        // variant of the part, while the overload that takes only a part number
                        // removes them all.
                        string sql = "DELETE FROM Inventory WHERE PartNumber = @PartNumber AND Barcode = @Barcode";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                        cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }





        /// <summary>
        ///Set the Deleted flag of an Inventory item
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="Barcode"></param>
        /// <param name="Deleted"></param>
        public static void UpdateInventoryDeleted(string ItemCode, string Barcode, int Deleted)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        // This is a soft delete. The row stays, and the Deleted value is stored
                        // exactly as passed. LastActionDate comes from the SQL Server clock, not
                        // the client's.
                        string sql = "UPDATE [Inventory] SET Deleted  = @Deleted , LastActionDate = GETDATE() WHERE  PartNumber = @PartNumber and Barcode = @Barcode";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Deleted", Deleted);
                        // ItemCode is written to the PartNumber column.
                        cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                        cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }

        public static void InsertCodeLinksGT(string InventoryType, string InventoryGroup)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // There is no column list, so the values bind by position. The first column of
                    // CodeLinksGT must be the type and the second the group, and any column added
                    // to the table breaks this insert.
                    string sql = "INSERT INTO CodeLinksGT VALUES (@InventoryType , @InventoryGroup )";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Unlike most methods here, these values have no null-to-empty fallback and
                    // are passed to the parameter as given.
                    cmd.Parameters.AddWithValue("@InventoryType", InventoryType);
                    cmd.Parameters.AddWithValue("@InventoryGroup", InventoryGroup);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        public static void InsertCodeLinksTB(string InventoryType, string InventoryBrand)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // This is a positional insert with no column list. CodeLinksTB must have
                    // exactly the type column followed by the brand column.
                    string sql = "INSERT INTO CodeLinksTB VALUES (@InventoryType, @InventoryBrand)";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InventoryType", InventoryType);
                    cmd.Parameters.AddWithValue("@InventoryBrand", InventoryBrand);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }


        /// <summary>
        /// Method to add to InventoryAltNumbers
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="Barcode"></param>
        /// <param name="PNumber"></param>
        public static void InsertAltNumbers(string MasterPNumber, string Barcode, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // The master part number goes into PartNumber, and the alternate barcode and
                    // part number go into the Alt columns. Each call adds a row, and nothing here
                    // prevents duplicates.
                    string sql = "INSERT INTO InventoryAltNumbers (PartNumber, AltBarcode, AltPartNumber ) VALUES (@PartNumber, @AltBarcode, @AltPartNumber)";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@AltBarcode", Barcode ?? "");
                    cmd.Parameters.AddWithValue("@AltPartNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }


        /// <summary>
        /// Method to get Item Warehouse
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static string GetItemWarehouse(string ItemCode)
        {
            string WareHouse = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "SELECT WareHouse from InventoryWarehouse where Partnumber = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    // Only the first row returned is kept. If a part has rows in several
                    // warehouses, the result depends on the order SQL Server returns them in,
                    // since no ORDER BY is given.
                    int counted = 0;
                    while (foundReader.Read())
                    {
                        if (counted == 0)
                        {
                            // A NULL WareHouse comes back as DBNull, and its ToString() gives an
                            // empty string. That is the same result as finding no row at all.
                            WareHouse = foundReader.GetValue(0).ToString();
                        }
                        counted= counted + 1;
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
            // This returns "" when the part has no warehouse row or the query failed.
            return WareHouse;
        }

        /// <summary>
        /// Method to get Item Barcode
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static string GetItemBarcode(string ItemCode)
        {
            string Barcode = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "SELECT Barcode from Inventory where Partnumber = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    // Unlike GetItemWarehouse, the loop overwrites on every row, so the last row
                    // returned wins. For example, if a part number has two Inventory rows with
                    // barcodes A and B, the result is whichever comes back last.
                    while (foundReader.Read())
                    {
                        // A NULL Barcode becomes "" through DBNull.ToString(), so it cannot be
                        // told apart from a missing item.
                        Barcode = foundReader.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
            return Barcode;
        }

        /// <summary>
        /// Method to Get Item Description
        /// </summary>
        /// <param name="ItemCode"></param>
        public static string GetItemDescr(string ItemCode)
        {
            string ItemDescr = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "SELECT Description from Inventory where Partnumber = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    // The last row wins when the part number appears more than once. A NULL
                    // description and a missing item both return "".
                    while (foundReader.Read())
                    {
                        ItemDescr = foundReader.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }

            return ItemDescr;
        }

        /// <summary>
        /// Method to Get Item Supplier
        /// </summary>
        /// <param name="ItemCode"></param>
        public static string GetItemSupplierNumber(string ItemCode)
        {
            string ItemSupplier = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "SELECT Supplier from Inventory where Partnumber = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    // The last row wins. The Supplier value is returned as text whatever its
                    // column type, for example the number 42 comes back as "42".
                    while (foundReader.Read())
                    {
                        ItemSupplier = foundReader.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }

            return ItemSupplier;
        }







        /// <summary>
        /// Method to move Inventory Transactions to the master Part Number
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateInventoryTransaction(string MasterPNumber, string PNumber)
        {
            // Each Update method below moves one group of records from PNumber to MasterPNumber.
            // They are separate calls with no shared transaction, so a merge that stops partway
            // leaves the history split between the two part numbers.
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // Every transaction row for PNumber is reassigned. If both arguments are null,
                    // both become '' and the statement rewrites '' rows to '' with no effect.
                    string sql = "UPDATE InventoryTransaction SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to move Inventory SerialNumbers to the master Part Number
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateInventorySerialNumber(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // This reassigns the serial numbers only. The old part's Inventory row is not
                    // removed here.
                    string sql = "UPDATE InventorySerialNumber SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update Inventory BackOrder
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateInventoryBackOrder(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // This moves the back-order rows and does not combine quantities. If both
                    // parts already have back orders, the master ends up with two separate rows.
                    string sql = "UPDATE InventoryBackOrder SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }

        }

        /// <summary>
        /// Method to update Credit Note Lines
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateCreditNoteLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // The credit note lines keep their own quantities and prices, and only the
                    // part number is reassigned.
                    string sql = "UPDATE CreditNoteLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update Credit Note Serials, Stock Take and Audit Trail
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateCreditSerials(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // Three updates run on three separate connections inside one try block. If the
                // first fails, the SqlException jumps straight to the catch, so the stock take and
                // audit trail are not moved. If a later one fails, the earlier updates stay
                // committed.
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "UPDATE CreditNoteSerials SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                // Stock take rows are moved here too, even though the method name refers only to
                // credit serials.
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "UPDATE StockTake SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // AuditTrail holds the part number in ObjectID rather than PartNumber. Every
                    // audit row whose ObjectID equals PNumber is re-pointed, whatever kind of
                    // object that row describes.
                    string sql = "UPDATE AuditTrail SET ObjectID = @MasterPNumber WHERE ObjectID = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update CCV Line
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateCCVLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // The CCV lines are moved one table at a time. The matching serials need a
                    // separate UpdateCCVSerials call.
                    string sql = "UPDATE CCVLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update CCV Serials
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateCCVSerials(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // This is the serial counterpart of UpdateCCVLine. Call both so that CCV lines
                    // and their serials end up under the same part number.
                    string sql = "UPDATE CCVSerials SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update GRV Line
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateGRVLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // The GRV lines move to the master part. Once merged, the old part number no
                    // longer shows up in CanDeleteInventory's GRV column.
                    string sql = "UPDATE GRVLine SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update IBT Lines and Transfer Request Lines
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateIBTLine(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // The IBT lines and the transfer request lines are updated on separate
                // connections. A failure in the first skips the second, and a failure in the
                // second leaves the first committed.
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "UPDATE TransfersIBTLines SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // Transfer request lines are not among the tables CanDeleteInventory joins.
                    // They are moved here so they do not stay pointing at the old part.
                    string sql = "UPDATE TransferRequestLines SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }

        /// <summary>
        /// Method to update IBT Seerial Numbers
        /// </summary>
        /// <param name="MasterPNumber"></param>
        /// <param name="PNumber"></param>
        public static void UpdateIBTSerials(string MasterPNumber, string PNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    // The IBT serial numbers are moved separately from the IBT lines in
                    // UpdateIBTLine. Run both so that the lines and their serials agree on the
                    // part number.
                    string sql = "UPDATE TransferIBTSerialNumbers SET PartNumber = @MasterPNumber WHERE PartNumber = @PNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@MasterPNumber", MasterPNumber ?? "");
                    cmd.Parameters.AddWithValue("@PNumber", PNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }
        }
    }


}
