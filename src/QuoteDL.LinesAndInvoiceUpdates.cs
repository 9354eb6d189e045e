/*
 * Reads and changes quote lines and invoice rows in the main database through parameterised SQL,
 * with each call fetching the connection string and running one statement on its own connection.
 * Quote lines are matched on QuoteNumber plus PartNumber, and invoice rows on InvoiceNumber (plus
 * PartNumber for invoice lines). IsInQuoteLine, UpdateQuoteLineQty and UpdateQuoteLinePricing work
 * on the same quote-line key. UpdateQuoteLinePricing reads Quantity as it is stored, so it
 * reflects an increment only when it runs after UpdateQuoteLineQty. The methods share no state in
 * memory; the database is their only link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Linq;
using EldaRia;

namespace EldaRia
{
    /// <summary>
    /// Data access for quotes and invoices. Every method opens its own connection, and all but
    /// IsInQuoteLine swallow SqlException, so a failed call looks the same to the caller as one
    /// that found or changed nothing.
    /// </summary>
    public static partial class QuoteDL
    {

        #region Methods

        #region DeleteFromQuoteLine
        /// <summary>Deletes an item from quote line table.</summary>
        public static void DeleteFromQuoteLine(string ItemCode,
                                                string QuoteNumber)
        {
            // RefreshSection drops the cached connectionStrings section, so the next read of it
            // comes from the configuration file again; every method here does this before each
            // call.
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    // Deletes every row that matches both keys, so a part entered twice on the
                    // same quote loses all its copies; no match is not an error.
                    string sql = "DELETE FROM QuoteLine WHERE  QuoteNumber = @QuoteNumber AND PartNumber = @ItemCode";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                    command.Parameters.AddWithValue("@ItemCode", ItemCode);

                    command.ExecuteNonQuery();

                    // The using block would also close the connection on dispose; the explicit
                    // Close changes nothing in the result.
                    connection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region DeleteFromQuoteLineALL
        /// <summary>Deletes all lines of a quote from quote line table.</summary>
        public static void DeleteFromQuoteLineALL(string QuoteNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    // Removes all lines of the quote whatever their part number; only QuoteLine is
                    // touched, so any quote header row stays.
                    string sql = "DELETE FROM QuoteLine WHERE  QuoteNumber = @QuoteNumber";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);

                    command.ExecuteNonQuery();

                    connection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region GetInvoiceInclusive
        //Gets the inclusive total of an invoice
        public static Double GetInvoiceInclusive(string InvoiceNumber)
        {
            // Stays 0.00 when no header matches or a SqlException is caught, so a missing invoice
            // and a zero total look alike.
            double Inclusive = 0.00;
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    string sql = "SELECT Inclusive FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                    SqlDataReader reader = command.ExecuteReader();
                    // If several headers share the number, the value from the last row read wins.
                    while (reader.Read())
                    {
                        Inclusive = Convert.ToDouble((reader.GetValue(0)).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }
            return Inclusive;
        }
        #endregion

        #region GetInvoiceDate
        //Gets the date of an invoice
        public static DateTime GetInvoiceDate(string InvoiceNumber)
        {
            // When no header matches, the caller gets the current local time and cannot tell it
            // from a real invoice date.
            DateTime Date = System.DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    string sql = "SELECT InvoiceDate FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Round-trips through a string under the current culture, so the text has
                        // to parse back as a date in that culture.
                        Date = Convert.ToDateTime((reader.GetValue(0)).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }
            return Date;
        }
        #endregion

        #region UpdateInvoicePaid
        #endregion

        #region UpdateInvoiceCancelled
        /// <summary>Updates cancelled status.</summary>
        public static void UpdateInvoiceCancelled(string InvoiceNumber, string CancelledBy, string Notes)
        {
            // Only SqlException is caught, at both levels, so exceptions of other types, such as
            // one from reading the configuration, pass to the caller.
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string ConString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection connection = new SqlConnection(ConString))
                    {
                        connection.Open();
                        // Sets the flag to 1 and replaces Notes entirely rather than adding to
                        // them; CancelledBy is stored as given.
                        string sql = "UPDATE InvoiceHeader SET Cancelled  = 1, CancelledBy = @CancelledBy, Notes = @Notes WHERE  InvoiceNumber = @InvoiceNumber";

                        SqlCommand command = new SqlCommand(sql, connection);
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@CancelledBy", CancelledBy);
                        command.Parameters.AddWithValue("@Notes", Notes);
                        command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region UpdateInvoiceNotes
        /// <summary>Updates invoice notes.</summary>
        public static void UpdateInvoiceNotes(string InvoiceNumber, string Notes)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string ConString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection connection = new SqlConnection(ConString))
                    {
                        connection.Open();
                        // Overwrites the existing notes; passing an empty string clears them.
                        string sql = "UPDATE InvoiceHeader SET Notes  = @Notes WHERE  InvoiceNumber = @InvoiceNumber";

                        SqlCommand command = new SqlCommand(sql, connection);
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@Notes", Notes);
                        command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region UpdateInvoiceLineCreditQty
        /// <summary>Adds to the credited quantity of an invoice line.</summary>
        public static void UpdateInvoiceLineCreditQty(string InvoiceNumber, Double Qty, string ItemCode)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string ConString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection connection = new SqlConnection(ConString))
                    {
                        connection.Open();
                        // Adds to the stored quantity rather than setting it. For example,
                        // CreditQty 2 with Qty 3 becomes 5, and a negative Qty lowers it. Every
                        // line of the invoice with that part number is changed, and a NULL
                        // CreditQty stays NULL under SQL arithmetic.
                        string sql = "UPDATE InvoiceLine SET CreditQty  = CreditQty + @Qty WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";

                        SqlCommand command = new SqlCommand(sql, connection);
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@Qty", Qty);
                        command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);
                        command.Parameters.AddWithValue("@ItemCode", ItemCode);

                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }
#endregion

        #region UpdateQuotationInvoiced
        #endregion

        #region UpdateInvoiceTransClosed
        /// <summary>Closes the transaction of an invoice.</summary>
        public static void UpdateInvoiceTransClosed(string InvoiceNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string ConString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection connection = new SqlConnection(ConString))
                    {
                        connection.Open();
                        // GETDATE() takes the database server's clock, not the client's, for
                        // ClosedDate.
                        string sql = "UPDATE InvoiceHeader SET TransactionClosed = 1, ClosedDate = GETDATE() WHERE  InvoiceNumber = @InvoiceNumber";

                        SqlCommand command = new SqlCommand(sql, connection);
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region InsertQuoteLine
        #endregion

        #region IsInQuoteLine
        //Checks if the item is already on the quote
        public static Boolean IsInQuoteLine(string QuoteNumber, string ItemCode)
        {
            // False when the item is not on the quote; a database error is passed on to the
            // caller rather than read as "not on the quote".
            Boolean DataExists = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    string sql = "SELECT PartNumber FROM QuoteLine WHERE  QuoteNumber = @QuoteNumber AND PartNumber = @ItemCode";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                    command.Parameters.AddWithValue("@ItemCode", ItemCode);

                    SqlDataReader reader = command.ExecuteReader();
                    DataExists = false;
                    // Any matching row makes the result true; the loop reads every match rather
                    // than stopping at the first.
                    while (reader.Read())
                    {
                        DataExists = true;
                    }
                }
            }
            catch (SqlException)
            {
                // Rethrowing with a bare throw keeps the stack trace, so callers of this check
                // must handle database errors themselves.
                throw;
            }
            return DataExists;
        }
        #endregion

        #region UpdateQuoteLine
        /// <summary>Updates the quantity after scanning of the barcode and item already exists on quote.</summary>
        public static void UpdateQuoteLineQty(string QuoteNumber, string ItemCode)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string ConString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConString))
                {
                    connection.Open();
                    // Adds exactly one per call, the same for every matching row, and leaves Total
                    // and DiscountedTotal as they were. A missing line is not created here.
                    string sql = "UPDATE QuoteLine SET Quantity = Quantity + 1  WHERE QuoteNumber = @QuoteNumber AND PartNumber = @ItemCode";

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                    command.Parameters.AddWithValue("@ItemCode", ItemCode);

                    command.ExecuteNonQuery();

                    connection.Close();
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region UpdateQuoteLinePricing
        /// <summary>Recalculates the line totals from quantity and unit price.</summary>
        public static void UpdateQuoteLinePricing(string QuoteNumber, string ItemCode)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string ConString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection connection = new SqlConnection(ConString))
                    {
                        connection.Open();
                        // Both totals get the same product, so any discount held in
                        // DiscountedTotal is replaced. For example, Quantity 3 at UnitPrice 12.50
                        // sets Total and DiscountedTotal to 37.50.
                        string sql = "UPDATE QuoteLine SET Total = Quantity * UnitPrice, DiscountedTotal = Quantity * UnitPrice WHERE QuoteNumber = @QuoteNumber AND PartNumber = @ItemCode";

                        SqlCommand command = new SqlCommand(sql, connection);
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                        command.Parameters.AddWithValue("@ItemCode", ItemCode);

                        command.ExecuteNonQuery();

                        connection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region QuoteList
        #endregion

        #region GetQuotationNumbers
        #endregion

        #endregion
    }
}
