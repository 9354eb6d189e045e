/*
 * Reads and updates customer, supplier, job card and message data, with one SQL command per
 * method. The methods cover a customer's legal-action flag and status, a supplier's email, a
 * default message text, whether other tables reference a customer, the sum of a customer's
 * invoices, and appended job card notes. The single-value lookups loop over every returned row and
 * keep the last value read, so duplicate keys resolve to the last row the server returns.
 * CanDeleteCustOLD instead accumulates across rows, and the invoice total reads one aggregate row.
 * Methods share no state, and nothing requires a call order.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Configuration;

namespace EldaRia
{
    /// <summary>
    /// Every member opens its own connection from the
    /// "melvinix.Properties.Settings.NewDataSQLConnectionString" entry, so no call depends on
    /// another's connection state. SqlException is swallowed, and the method falls back to its
    /// starting value; other exception types reach the caller.
    /// </summary>
    public static partial class CustomerCommDL   
    {
        /// <summary>
        /// Returns the customer's LegalActionTaken flag. It returns false when no customer row
        /// matches or when a SqlException occurs.
        /// </summary>
        public static bool GetCustLegalAction(string CustNumber)
        {
            bool LA = false;

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();

                    string strSQLScripte = "SELECT LegalActionTaken FROM Customer WHERE CustomerNumber = @CustNumber";
                    SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                    command.CommandType = System.Data.CommandType.Text;
                    command.Parameters.AddWithValue("@CustNumber", CustNumber);

                    SqlDataReader dr = command.ExecuteReader();

                    // A NULL LegalActionTaken makes Convert.ToBoolean throw InvalidCastException.
                    // That is not a SqlException, so it reaches the caller and false is not
                    // returned.
                    while (dr.Read())
                    {

                        // Convert.ToBoolean accepts a bit column directly; a missing customer
                        // leaves false.
                        LA = Convert.ToBoolean(dr.GetValue(0));
                    }

                    sqlConnection1.Close();
                }
            }

            catch (SqlException err)
            {


            }
            return LA;



        }


            /// <summary>
            /// Overwrites LegalActionStatus on the matching customer. An unknown CustNumber updates
            /// zero rows. The method returns nothing and swallows SqlException, so the caller
            /// cannot tell an update from a miss or a failure.
            /// </summary>
            public static void UpdateLegalActionStatus(string CustNumber, string Status)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // Only Status is coalesced to "". CustNumber is bound as given.
                        string strSQLScripterror = "UPDATE Customer SET LegalActionStatus = @Status   WHERE CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        // A null Status is stored as "", not NULL.
                        errorcmd.Parameters.AddWithValue("@Status", Status ?? "");
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

            /// <summary>
            /// Reads a supplier's EmailAddress exactly as stored, with no trimming and no format
            /// check.
            /// </summary>
            public static string GetSupplierEMail(string SuppNumber)
            {
                string Email = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // If SupplierNumber is not unique, the last row read wins. A missing
                        // supplier gives "".
                        string strSQLScripte = "SELECT EmailAddress FROM Supplier WHERE SupplierNumber = @SuppNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            // A NULL EmailAddress converts to "" through DBNull.ToString().
                            // Callers therefore cannot tell a blank address from a missing
                            // supplier or a swallowed error.
                            Email = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Email;



            }

            /// <summary>
            /// Looks up a DefaultMessages row by its integer ID. For example, MessageID 7 produces
            /// the query text ending in "WHERE ID = 7".
            /// </summary>
            public static string GetMessageText(int MessageID)
            {
                string Message = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // MessageID is an int, so only digits reach the query text. Returns ""
                        // when no row has that ID.
                        string strSQLScripte = "SELECT Message FROM DefaultMessages WHERE ID = " + MessageID + "";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            // Only column 0 is read. A NULL Message gives "", the same result as
                            // an absent ID.
                            Message = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Message;


            }


        /// <summary>
        /// Returns true when no joined table holds the customer number. It also returns true when
        /// the customer row itself does not exist, because no rows are read. The joins can produce
        /// one row per combination of matches, so every row is checked.
        /// </summary>
        public static bool CanDeleteCustOLD(string CustNumber)
        {
            // Starts true and only ever changes to false, so a single referencing value in any
            // returned row decides the answer.
            bool CanDelTrans = true;

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();

                    // The selected columns are all the same customer number or NULL, so DISTINCT
                    // collapses the join fan-out. For example, a customer with 2 payments and 3
                    // quotes gives 6 joined rows but one distinct row, with Payment and Quote
                    // non-NULL and the other columns NULL.
                    string strSQLScripte = @"SELECT DISTINCT dbo.Customer.CustomerNumber, dbo.Payment.CustomerNumber AS Payment, dbo.Journal.Client AS Journal, dbo.QuoteHeader.CustomerNumber AS Quote, 
                         dbo.LegalyArmed.CustomerNumber AS Legal, dbo.Training.CustomerNumber AS Training, dbo.JobCard.CustomerNumber AS JC,dbo.InventoryBackorder.CustomerNumber As BackO,
                         dbo.TransfersIBTHeader.CustomerNumber As IBT, dbo.InvoiceHeaderCons.CustomerNumber As Cons, dbo.CreditExchangeHeader.CustomerNumber As CE, dbo.AmmoRegister.CustNo As Ammo
                         FROM dbo.Customer LEFT OUTER JOIN
                         dbo.JobCard ON dbo.Customer.CustomerNumber = dbo.JobCard.CustomerNumber LEFT OUTER JOIN
                         dbo.Training ON dbo.Customer.CustomerNumber = dbo.Training.CustomerNumber LEFT OUTER JOIN
                         dbo.LegalyArmed ON dbo.Customer.CustomerNumber = dbo.LegalyArmed.CustomerNumber LEFT OUTER JOIN
                         dbo.QuoteHeader ON dbo.Customer.CustomerNumber = dbo.QuoteHeader.CustomerNumber LEFT OUTER JOIN
                         dbo.Payment ON dbo.Customer.CustomerNumber = dbo.Payment.CustomerNumber LEFT OUTER JOIN
                         dbo.Journal ON dbo.Customer.CustomerNumber = dbo.Journal.Client LEFT OUTER JOIN
                         dbo.InventoryBackorder ON dbo.Customer.CustomerNumber = dbo.InventoryBackorder.CustomerNumber  LEFT OUTER JOIN
                         dbo.TransfersIBTHeader  ON dbo.Customer.CustomerNumber = dbo.TransfersIBTHeader.CustomerNumber LEFT OUTER JOIN
                         dbo.InvoiceHeaderCons  ON dbo.Customer.CustomerNumber = dbo.InvoiceHeaderCons.CustomerNumber LEFT OUTER JOIN
                         dbo.CreditExchangeHeader  ON dbo.Customer.CustomerNumber = dbo.CreditExchangeHeader.CustomerNumber LEFT OUTER JOIN
                         dbo.AmmoRegister  ON dbo.Customer.CustomerNumber = dbo.AmmoRegister.CustNo
                         WHERE (dbo.Customer.CustomerNumber = @CustNumber)";


                    SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                    command.CommandType = System.Data.CommandType.Text;
                    command.Parameters.AddWithValue("@CustNumber", CustNumber);

                    SqlDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        // Column 0 is the customer's own number, which is always present when the
                        // row exists, so checking starts at 1. Any non-NULL joined column marks a
                        // reference, and the method then reports that the customer cannot be
                        // deleted.
                        for (int i = 1; i < dr.FieldCount; i++)
                        {
                            // Columns 1 to 11 are Payment through Ammo, one per referencing table.
                            // The loop keeps scanning after a hit, which cannot change the result.
                            if (dr.GetValue(i) != DBNull.Value)
                            {
                                CanDelTrans = false;

                            }
                        }
                    }

                    sqlConnection1.Close();
                }
            }

            catch (SqlException err)
            {


            }
            return CanDelTrans;



        }

        /// <summary>
        /// Sums Inclusive over the customer's InvoiceHeader rows that match both flag values. For
        /// example, TransClosed 0 and Cancelled 1 build "TransactionClosed = 0 AND Cancelled = 1"
        /// into the query text.
        /// </summary>
        public static double GetCustInvoiceTotal(string CustNumber, int TransClosed, int Cancelled)
        {
            double CustTotal = 0;

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();

                    // TransClosed and Cancelled are ints, so only digits are placed in the text.
                    // Typical values are 0 or 1 to match the flag columns.
                    string strSQLScripte = @"SELECT SUM(Inclusive) AS TOTAL FROM InvoiceHeader WHERE CustomerNumber = @CustNumber AND TransactionClosed = "+TransClosed+" AND Cancelled = "+Cancelled+" ";

                    SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                    command.CommandType = System.Data.CommandType.Text;
                    command.Parameters.AddWithValue("@CustNumber", CustNumber);

                    SqlDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        // SUM returns a single NULL row when no invoice matches, and this check
                        // keeps the total at 0 in that case. For example, three open invoices of
                        // 100, 250 and 50 give 400.
                        if (dr.GetValue(0) != DBNull.Value)
                        {
                            // The sum is turned into text and parsed back with the current
                            // culture, so the result is a double.
                            CustTotal = Convert.ToDouble(dr.GetValue(0).ToString());
                        }
                    }

                    sqlConnection1.Close();
                }
            }

            catch (SqlException err)
            {


            }
            return CustTotal;



        }


        /// <summary>
        /// Appends Notes to the matching job card's [Customer Notes]. With SQL Server's default
        /// null-concatenation setting, NULL + text yields NULL, so a job card whose notes are NULL
        /// stays NULL after the update.
        /// </summary>
        public static void UpdateJobcardNotes(string JobNumber, string Notes)
        {

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    string strSQLScripterror = "";
                    sqlConnection1.Open();
                  
                        // Appends to the job card's notes with no separator. A null Notes argument
                        // is sent as "", so the appended part is empty.
                        strSQLScripterror = "UPDATE JobCard SET [Customer Notes] = [Customer Notes] + @Notes    WHERE JobNumber = @JobNumber";
                    

                    SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                    errorcmd.CommandType = System.Data.CommandType.Text;
                    errorcmd.Parameters.AddWithValue("@Notes", Notes ?? "");
                    errorcmd.Parameters.AddWithValue("@JobNumber", JobNumber);
                    errorcmd.ExecuteNonQuery();
                    // Holds the calling thread for 100 ms after the update and before the
                    // connection closes, so each call takes at least that long.
                    System.Threading.Thread.Sleep(100);
                    sqlConnection1.Close();
                }
            }

            catch (SqlException err)
            {


            }

        }
    }

}
