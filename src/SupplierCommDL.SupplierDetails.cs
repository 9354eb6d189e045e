/*
 * Looks up single values in SQL Server: a supplier's email address, its ID or its international
 * flag by supplier number, and a default message's text by ID. Each method works alone, with no
 * shared state: it re-reads the connection string from configuration, opens its own connection,
 * runs one query and keeps the value from the last row read. A SqlException is swallowed, so
 * callers get the starting value ("", 0 or false) both when nothing matches and when the query
 * fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace EldaRia
{
    public static partial class SupplierCommDL
    {
        #region Get
        public static string GetSupplierEMail(string SuppNumber)
        {
            string Email = "";

            // Marks the connectionStrings section for re-reading, so an edit to the configuration
            // file is picked up on the next lookup without a restart.
            ConfigurationManager.RefreshSection("connectionStrings");
            // This runs before the try, so a missing or unreadable configuration entry raises its
            // error to the caller instead of falling back to "".
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT EmailAddress "
                        + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    // The supplier number is sent as a parameter, and the text type is taken from
                    // the string passed in.
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    // Each row overwrites Email, so if several suppliers share a number, the last
                    // row returned wins.
                    while (dr.Read())
                    {
                        Email = (dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException) { }
            // An empty string here means no supplier matched, the stored address was empty or NULL
            // (ToString of DBNull gives ""), or a SqlException was swallowed.
            return Email;
        }
        public static int GetSupplierID(string SuppNumber)
        {
            // 0 stands for "not found or failed", so a caller cannot tell a real ID of 0 from a
            // miss.
            int SuppID = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT ID "
                        + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // GetInt32 needs a non-NULL int column; any exception other than
                        // SqlException is not caught and reaches the caller.
                        SuppID = (dr.GetInt32(0));
                    }
                }
            }
            catch (SqlException) { }
            return SuppID;
        }
        public static string GetMessageText(int MessageID)
        {
            string MessageValue = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    // MessageID is an int, so it goes into the SQL text in decimal form; for
                    // example, 5 gives "WHERE ID = 5".
                    string strExecute = "SELECT Message "
                        + "FROM DefaultMessages WHERE ID = " + MessageID + "";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        MessageValue = (dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException) { }
            return MessageValue;
        }    
        /// <summary>
        /// A NULL IsInternational reads as false, as does a supplier that is not found.
        /// </summary>
        public static bool IsSupplierInternational(string SuppNumber)
        {
            bool Value = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT IsInternational "
                       + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // IsDBNull must be checked first because GetBoolean throws on a NULL
                        // value; the && skips that call.
                        Value = !dr.IsDBNull(0) && dr.GetBoolean(0);
                    }
                }
            }
            catch (SqlException) { }
            return Value;
        }
        #endregion
        #region Update
        #endregion
        #region Insert
        #endregion
    }
}
