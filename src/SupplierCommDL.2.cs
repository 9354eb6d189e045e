using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace EldaRia
{
    /// <summary>
    /// Static ADO.NET helpers for supplier contact details, notes and the log of messages sent to
    /// suppliers; each call opens and closes its own connection.
    /// </summary>
    public static class SupplierCommDL
    {
        #region Get
        public static string GetSupplierEMail(string SuppNumber)
        {
            string Email = "";

            // The connectionStrings section is reloaded on every call, so edits to the config file
            // take effect without a restart.
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            // SqlExceptions are swallowed, so the caller gets the empty default and cannot tell a
            // failed query from a missing supplier.
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT EmailAddress "
                        + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    // When several rows match, the last row read wins; with no rows, the empty
                    // string is returned.
                    while (dr.Read())
                    {
                        Email = (dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException) { }
            return Email;
        }
        public static string GetSupplierCell(string SuppNumber)
        {
            string Cell = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT CellNumber "
                        + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Cell = (dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException) { }
            return Cell;
        }
        public static string GetSupplierNotes(string SuppNumber)
        {
            string Notes = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT Notes "
                        + "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Notes = (dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException) { }
            return Notes;
        }
        /// <summary>
        /// Returns 0 when the supplier is not found or the query fails.
        /// </summary>
        public static int GetSupplierID(string SuppNumber)
        {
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
                    // The integer id is concatenated into the SQL text rather than passed as a
                    // parameter.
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
        /// Finds the communication row written with this supplier and temporary key, which links
        /// attachments to a message just inserted; 0 when none is found.
        /// </summary>
        public static int GetSuppCommID(string SuppNumber, string TempKey)
        {
            int SuppCommID = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT ID "
                        + "FROM SupplierCommunication WHERE SupplierNumber = @SuppNumber "
                        + "AND TempKey = @TempKey";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);
                    cmd.Parameters.AddWithValue("@TempKey", TempKey);

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        SuppCommID = Convert.ToInt32((dr.GetValue(0)));
                    }
                }
            }
            catch (SqlException) { }
            return SuppCommID;
        }    
        /// <summary>
        /// GetBoolean throws, outside the SqlException catch, when IsInternational is NULL.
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
                        Value = dr.GetBoolean(0);
                    }
                }
            }
            catch (SqlException) { }
            return Value;
        }
        #endregion
        

        #region Update
        /// <summary>
        /// Appends to the existing notes rather than replacing them; in SQL, a NULL Notes column
        /// plus text stays NULL.
        /// </summary>
        public static void UpdateSupplierNotes(string SuppNumber, string Notes)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "UPDATE Supplier SET "
                        + "Notes = Notes + @Notes "
                        + "WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Notes", Notes);
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { }
        }
        /// <summary>
        /// The Deleted flag is concatenated into the SQL as an integer, and only the supplier
        /// number is a parameter.
        /// </summary>
        public static void UpdateSupplierDeleted(string SuppNumber, int Deleted)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "UPDATE Supplier SET "
                        + "Deleted = " + Deleted + " "
                        + "WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { }
        }
        #endregion

        #region Insert
        /// <summary>
        /// Records an outgoing message stamped with the server time and type 'SEND'; the SMS and
        /// Mail flags are written directly into the SQL text.
        /// </summary>
        public static void SupplierCommInsert(string SuppNumber, string CellNumber, string EmailAddress, int SMS, int Mail,
           string Subject, string Message, string Sender, string Attachment, string TempKey)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    // A null string argument makes AddWithValue produce a parameter with no value,
                    // so the command fails and the failure is swallowed without writing a row.
                    string strExecute = "Insert into SupplierCommunication  "
                        + "(SupplierNumber,TelCellNumber, EmailAddress, CommDate, TypeSMS, TypeMAIL, Subject, Message,Sender, Attachment, Type,TempKey) Values "
                        + "(@SuppNumber,@CellNumber,@EmailAddress"
                        + ", GETDATE(), " + SMS + "," + Mail + ",@Subject,@Message,"
                        + "@Sender,@Attachment, 'SEND',@TempKey)";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);
                    cmd.Parameters.AddWithValue("@CellNumber", CellNumber);
                    cmd.Parameters.AddWithValue("@EmailAddress", EmailAddress);
                    cmd.Parameters.AddWithValue("@Subject", Subject);
                    cmd.Parameters.AddWithValue("@Message", Message);
                    cmd.Parameters.AddWithValue("@Sender", Sender);
                    cmd.Parameters.AddWithValue("@Attachment", Attachment);
                    cmd.Parameters.AddWithValue("@TempKey", TempKey);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { }

        }

        /// <summary>
        /// Relies on the column order of SupplierCommDocs, because the insert lists no columns.
        /// </summary>
        public static void SupplierCommDocsInsert(Guid DocID, int CommID, string DocName, string DocType)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                   ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "Insert into SupplierCommDocs "
                        + "Values ('" + DocID + "'," + CommID + ","
                        + "@DocName,@DocType)";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DocName", DocName);
                    cmd.Parameters.AddWithValue("@DocType", DocType);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { }
        }
        #endregion
    }
}
