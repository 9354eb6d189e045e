/*
 * Reads and updates rows in the IWTHeader, IWTLine and IWTSerials tables, and reads an item's
 * standard cost from Inventory. Each method refreshes the connectionStrings section, reads the
 * same named connection string, opens its own connection, runs one parameterized statement and
 * lets the using block dispose the connection. The methods share no state, and this code needs no
 * particular call order. Each method catches SqlException itself, so updates end quietly and
 * queries return false or 0.0. Other exceptions, such as a missing connection string entry or a
 * failed number conversion, still reach the caller.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using System.Configuration;

namespace EldaRia
{
    public static partial class Transfers
    {
        public static void UpdateIWTClosed(string IWTNumber)
        {
            // RefreshSection makes the next read of connectionStrings come from the configuration
            // file rather than the cached copy, so an edited connection string is picked up on the
            // next call.
            ConfigurationManager.RefreshSection("connectionStrings");
            // If the named entry is missing, the indexer returns null and reading ConnectionString
            // throws NullReferenceException here, outside the try, so that exception reaches the
            // caller.
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = "UPDATE IWTHeader SET TransactionClosed = 1 WHERE IWTNumber = @IWTNumber";

                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    // A null IWTNumber is sent as an empty string, so the WHERE clause matches
                    // only a header whose number is empty.
                    cmd.Parameters.AddWithValue("@IWTNumber", IWTNumber ?? string.Empty);
                    // The affected-row count is discarded, so a caller cannot tell whether any
                    // header matched.
                    cmd.ExecuteNonQuery();

                    cnn.Close();
                }
            }
            catch (SqlException ex)
            { }
        }

        /// <summary>
        /// Overwrites InvQty and ConsQty rather than adding to them, on every IWTLine row that
        /// matches both keys. For example, InvQty 5 and ConsQty 2 set those columns to 5 and 2 on
        /// each matching line, even if the same part appears on several lines of one IWT.
        /// </summary>
        public static void UpdateIWTLineInvConsQty(string IWTNumber, string ItemCode, double InvQty, double ConsQty)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    // ItemCode is compared with the PartNumber column.
                    string sSQL = "UPDATE IWTLine  SET InvQty = @InvQty, ConsQty = @ConsQty"
                                + "  WHERE IWTNumber = @IWTNumber AND PartNumber = @ItemCode ";

                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvQty", InvQty);
                    cmd.Parameters.AddWithValue("@ConsQty", ConsQty);
                    cmd.Parameters.AddWithValue("@IWTNumber", IWTNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? string.Empty);
                    cmd.ExecuteNonQuery();

                    cnn.Close();
                }
            }
            catch (SqlException ex)
            { }
        }

        /// <summary>
        /// Returns StandardCost for the part. It returns 0.0 when no Inventory row matches or when
        /// a SqlException is caught.
        /// </summary>
        public static double GetItemCost(string ItemCode)
        {
            double dblCost = 0.0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = "SELECT StandardCost from Inventory where Partnumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? string.Empty);
                    SqlDataReader rs = cmd.ExecuteReader();
                    // If several Inventory rows share the part number, the value from the last row
                    // read is returned.
                    while (rs.Read())
                    {
                        dblCost = Convert.ToDouble(rs.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException ex)
            { }
            return dblCost;
        }
        /// <summary>
        /// Sets IsFromStockList to 1 on the matching header. Here the configuration read sits
        /// inside the outer try, but both handlers catch only SqlException, so configuration errors
        /// still propagate.
        /// </summary>
        public static void SetIsFromStockList(string strIWTNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cnn = new SqlConnection(sConnStr))
                    {
                        cnn.Open();
                        string sSQL = "UPDATE IWTHeader SET IsFromStockList = 1  WHERE IWTNumber = @IWTNumber";

                        SqlCommand cmd = new SqlCommand(sSQL, cnn);
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@IWTNumber", strIWTNumber ?? string.Empty);
                        cmd.ExecuteNonQuery();

                        cnn.Close();
                    }
                }
                catch (SqlException ex)
                { }
            }
            catch (SqlException ex)
            { }
        }
        /// <summary>
        /// Returns true when at least one IWTLine row has this IWT number and part number. Any row
        /// returned sets the flag, so duplicate lines still give true.
        /// </summary>
        public static bool IsInIWTLine(string IWTNumber, string ItemCode)
        {
            bool blnRetVal = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = "SELECT PartNumber FROM IWTLine WHERE  IWTNumber = @IWTNumber AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@IWTNumber", IWTNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? string.Empty);
                    SqlDataReader rs = cmd.ExecuteReader();
                    blnRetVal = false;
                    while (rs.Read())
                    {
                        blnRetVal = true;
                    }
                }
            }
            catch (SqlException ex)
            { }
            return blnRetVal;
        }
        /// <summary>
        /// Works the same way as IsInIWTLine against IWTSerials, with the serial number as a third
        /// key. A null serial number is compared as an empty string.
        /// </summary>
        public static bool IsInIWTSerialLine(string IWTNumber, string ItemCode, string SerialNumber)
        {
            bool blnRetVal = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = "SELECT PartNumber FROM IWTSerials WHERE  IWTNumber = @IWTNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@IWTNumber", IWTNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? string.Empty);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? string.Empty);
                    SqlDataReader rs = cmd.ExecuteReader();
                    blnRetVal = false;
                    while (rs.Read())
                    {
                        blnRetVal = true;
                    }
                }
            }
            catch (SqlException ex)
            { }
            // False is returned both when no serial row matches and when a SqlException was
            // caught, so a caller cannot tell these cases apart.
            return blnRetVal;
        }
    }
}
