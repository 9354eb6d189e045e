/*
 * Saves credit-note lines and their serials, copies an invoice number onto every line of a credit
 * note, and looks up the serial stored for one part on an invoice. Each method builds a new
 * SqlConnection from the same configuration entry, runs one parameterized command, and rethrows
 * any SqlException so that database failures reach the caller. The two inserts use separate
 * connections and no transaction. A caller that writes a line and then its serial can therefore
 * keep the line even when the serial insert fails. No method keeps state between calls, so they
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Common;

namespace EldaRia
{
    /// <summary>
    /// Helpers that write credit-note lines and serials and read credit note and exchange numbers,
    /// through ADO.NET and LINQ to SQL.
    /// </summary>
    public static partial class CreditNoteDL
    {

        /// <summary>
        /// Writes one credit-note line; a failed insert throws its SqlException to the caller.
        /// </summary>
        public static void CreditNoteLineInsert(string CreditNoteNumber, string ItemCode, string Description, double InvoiceQty, double Qty, 
            double UnitPrice, double Total, double CreditQty, string Warehouse, string SerialNumber)
        {
            // RefreshSection makes the next ConnectionStrings read come from the config file and
            // not from the cached copy. If the named entry is absent, the indexer returns null and
            // .ConnectionString throws NullReferenceException before the try is entered.
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                   
                    conn.Open();
                    // The bracketed [Unit Price] column name contains a space.
                    string strExecute = "INSERT INTO CreditNoteLine (CreditNoteNumber, PartNumber, Description, InvoiceQty, Quantity, [Unit Price], "
                        + "Total, CreditQty, Warehouse, Serialnumber) "
                        + "VALUES (@CreditNoteNumber, @ItemCode ,  @Description , @InvoiceQty,@Qty , @UnitPrice, "
                        + "@Total, @CreditQty,@Warehouse,@SerialNumber)";
                    
                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    // Values are passed as given. AddWithValue infers each SQL type from the .NET
                    // value, so the doubles are sent as float and the strings as nvarchar.
                    cmd.Parameters.AddWithValue("@CreditNoteNumber", CreditNoteNumber);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    cmd.Parameters.AddWithValue("@Description", Description);
                    cmd.Parameters.AddWithValue("@InvoiceQty", InvoiceQty);
                    cmd.Parameters.AddWithValue("@Qty", Qty);
                    cmd.Parameters.AddWithValue("@UnitPrice", UnitPrice);
                    cmd.Parameters.AddWithValue("@Total", Total);
                    cmd.Parameters.AddWithValue("@CreditQty", CreditQty);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                   
                    // Inserts exactly one row per call. A constraint violation or a column
                    // mismatch raises SqlException, which the catch below rethrows unchanged.
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { throw; }

        }

        /// <summary>
        /// Adds one serial row for a credit note. It shares no connection or transaction with
        /// CreditNoteLineInsert, so each row is stored or fails on its own, and any SqlException is
        /// rethrown to the caller.
        /// </summary>
        public static void CreditNoteSerialsInsert(string CreditNoteNumber, string ItemCode, string Warehouse, string SerialNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings
                    ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    // Relies on the table's column order: item, warehouse, serial, credit note.
                    string strExecute = "INSERT INTO CreditNoteSerials VALUES (@ItemCode , @Warehouse , @SerialNumber , @CreditNoteNumber)";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@CreditNoteNumber", CreditNoteNumber);
                   
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException) { throw; }
        }

        /// <summary>
        /// When an invoice holds several serials for the same part, only the last one read is
        /// returned.
        /// </summary>
        public static string GetInvoiceSerialItemNumber(string InvoiceNumber, string PartNumber)
        {
            // Starts as "" so that a part with no serial on the invoice returns an empty string
            // and not null.
            string serial = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            var strConnection = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnection))
                {
                    conn.Open();
                    string strExecute = "SELECT SerialNumber FROM InvoiceSerials WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @PartNumber ";

                    SqlCommand cmd = new SqlCommand(strExecute, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber);
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // A NULL SerialNumber becomes "" because DBNull.ToString() returns an
                        // empty string, so NULL and no-row results look the same to the caller.
                        // With serials A1 and A2 stored for one part, the result is whichever the
                        // server returns last, since the query has no ORDER BY.
                        serial = (dr.GetValue(0).ToString());
                    }


                }
            }
            catch (SqlException) { throw; }
            return serial;
        }        

        /// <summary>
        /// Sets the invoice number on every line of the credit note; the outer catch only sees
        /// exceptions that escape the inner one.
        /// </summary>
        public static void UpdateCreditNoteLinsInvoiceNumber(string CreditNoteNumber, string InvoiceNumber)
        {
            try
            {
                 // The config lookup is inside the outer try, but that catch handles only
                 // SqlException. A missing connection string entry therefore still reaches the
                 // caller as NullReferenceException.
                 ConfigurationManager.RefreshSection("connectionStrings");
                 var strConnection = ConfigurationManager.ConnectionStrings
                         ["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                 try
                 {
                     using (SqlConnection conn = new SqlConnection(strConnection))
                     {

                         conn.Open();
                         // Updates every line that shares the credit note number and overwrites
                         // any invoice number already set. A credit note with no lines affects
                         // zero rows and raises no error.
                         string strExecute = "UPDATE CreditNoteLine SET InvoiceNumber = @InvoiceNumber WHERE CreditNoteNumber = @CreditNoteNumber";

                         SqlCommand cmd = new SqlCommand(strExecute, conn);
                         cmd.CommandType = CommandType.Text;
                         cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);
                         cmd.Parameters.AddWithValue("@CreditNoteNumber", CreditNoteNumber);

                         cmd.ExecuteNonQuery();
                         conn.Close();
                     }
                 }
                 catch (SqlException) { throw; }
            }
            catch (SqlException) { throw; }
        }


        
        #region Lists
        #endregion
    }
}
