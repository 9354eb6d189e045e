/*
 * Reads one flag per supplier or item, writes serial-transfer rows and deletes type-group code
 * links, with each method that has a body opening its own connection from the freshly reread
 * connection string and running one parameterized statement. A null text argument is sent as an
 * empty string, so it matches only rows holding '' and never SQL NULL. Every SqlException is
 * swallowed: the flag readers then return false and the writers return with no sign of failure, so
 * a caller cannot tell a database error from a false flag.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDL
    {
        #region Get Only

        #endregion




        #region Update Statements
        public static void UpdateInventoryWHValuesPeriod(string ItemCode, Double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period, string Warehouse)
        {
        }







        /// <summary>
        /// Same as IsSerialInvItem, but reads IsInternational for a supplier. A missing supplier
        /// or a NULL value gives false.
        /// </summary>
        public static bool IsSupplierInternational(string SuppNumber)
        {
            // Starts false so that a missing supplier, a NULL value and a swallowed error all give
            // false.
            bool isInternational = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    // The supplier is matched on SupplierNumber, the same key GRV.GetSupplierID
                    // looks up, not on the Supplier ID.
                    string strSQL = "SELECT IsInternational FROM Supplier WHERE SupplierNumber = @SuppNumber";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    // If several suppliers share the number, each row overwrites the flag and the
                    // last row read decides; with no ORDER BY, which row that is is not fixed.
                    while (myReader.Read())
                    {
                        // IsDBNull is tested first because GetBoolean throws on NULL; &&
                        // short-circuits, so a NULL gives false without calling GetBoolean.
                        isInternational = !myReader.IsDBNull(0) && myReader.GetBoolean(0);
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return isInternational;
        }




        /// <summary>
        /// Each call adds a new row, so two calls for the same serial record two transfers; nothing
        /// here checks that the item, warehouse or serial exists.
        /// </summary>
        public static void InventorySerialTransferInsert(String ItemCode, String Warehouse, String SerialNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // Records one transfer row stamped with the server's clock. It does not move
                    // the serial itself; UpdateInvSerialNumWH does that.
                    string strSQL = "INSERT INTO InventorySerialTransfer (PartNumber, Warehouse, SerialNumber, TransferDate) VALUES (@ItemCode, @Warehouse, @SerialNumber,GETDATE())";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    // A null argument is stored as '' in the new row, not as NULL.
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }


        /// <summary>
        /// Reads IsWholesale. A missing item gives false, and a NULL value throws as in
        /// IsSerialInvItem.
        /// </summary>
        public static bool IsItemWholesale(string ItemCode)
        {
            bool isWholesale = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT IsWholesale FROM Inventory WHERE PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        // GetBoolean on NULL throws SqlNullValueException, which is not a
                        // SqlException, so it passes the catch below to the caller. If the part
                        // number repeats, the last row read wins.
                        isWholesale = myReader.GetBoolean(0);
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return isWholesale;
        }








        public static void DeleteCodeLinksGTTypesFromGroup(string CodeText, string Group)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // Only links that match both the type and the group are removed. Links for
                        // the same type under other groups stay.
                        string strSUBITEM_SQL = "DELETE FROM CodeLinksGT WHERE InventoryType = @CodeText AND InventoryGroup = @Group";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.Parameters.AddWithValue("@Group", Group ?? "");
                        // The count of deleted rows is discarded, so a call that matched nothing
                        // and one that removed links look the same to the caller.
                        cmd.ExecuteNonQuery();
                        cn.Close();
                    }
                }
                catch (SqlException ex)
                {
                }
            }
            catch (SqlException ex)
            {
            }
        }




        #endregion
    }
}
