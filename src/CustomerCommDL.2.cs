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
    public static class CustomerCommDL   
    {
      
            public static string GetCustEMail(string CustNumber)
            {
                string Email = "";

                // Re-reads the connectionStrings section from the config file on each call, so an
                // edited connection string takes effect without restarting the process.
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
   
                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT EmailAddress FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        // If CustomerNumber is not unique, the last row read wins. With no row, ""
                        // is returned, and a NULL column also reads as "".
                        while (dr.Read())
                        {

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

            public static string GetCustCell(string CustNumber)
            {
                string Cell = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT TelCellNumber FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            Cell = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Cell;



            }

            public static string GetCustName(string CustNumber)
            {
                string name = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // Under the default null-concatenation setting, a NULL Initial or
                        // CustomerName makes the whole expression NULL, which reads as "".
                        // Otherwise the result has the form "J Smith".
                        string strSQLScripte = "SELECT Initial + ' ' + CustomerName FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            name = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return name;



            }

            public static string GetCustNotes(string CustNumber)
            {
                string notes = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT Notes FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            notes = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return notes;



            }

            public static string GetCustLegalNotes(string CustNumber)
            {
                string notes = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT LegalActionNotes FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            notes = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return notes;



            }


            public static double GetCustCreditLimit(string CustNumber)
            {
                double CreditLimit = 0;

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CreditLimit FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            // The value is converted through its string form, so the decimal
                            // separator must match the current culture's parsing.
                            CreditLimit = Convert.ToDouble(dr.GetValue(0).ToString());
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CreditLimit;



            }

            public static double GetCustCreditBalance(string CustNumber)
            {
                double CreditBalance = 0;

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CreditBalance FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CreditBalance = Convert.ToDouble(dr.GetValue(0).ToString());
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CreditBalance;



            }

            public static double GetCustAgeing(string CustNumber)
            {
                double Ageing = 0;

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // Adds the five ageing columns for the customer's row. For example, 100,
                        // 50, 0, 0 and 25 give 175.
                        string strSQLScripte = "SELECT Sum(Ageing01 + Ageing02 + Ageing03 + Ageing04 + Ageing05) AS Ageing FROM Customer WHERE CustomerNumber = @CustNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            Ageing = Convert.ToDouble(dr.GetValue(0).ToString());
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Ageing;



            }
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
        public static bool GetCustEnforceCreditLimit(string CustNumber)
        {
            bool LA = false;

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();

                    string strSQLScripte = "SELECT EnforceCreditLimit FROM Customer WHERE CustomerNumber = @CustNumber";
                    SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                    command.CommandType = System.Data.CommandType.Text;
                    command.Parameters.AddWithValue("@CustNumber", CustNumber);

                    SqlDataReader dr = command.ExecuteReader();

                    while (dr.Read())
                    {

                        // This is the same conversion as GetCustLegalAction. A missing customer
                        // leaves false, meaning the limit is not enforced.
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

        public static void UpdateCustNotes(string CustNumber, string Notes)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        string strSQLScripterror = "";
                        sqlConnection1.Open();

                        // GetCustNotes uses its own connection and returns "" both for an empty
                        // Notes value and for NULL, because DBNull.ToString() is empty. So a NULL
                        // column is overwritten rather than concatenated. It also returns "" when
                        // the customer is missing or the read fails.
                        if (GetCustNotes(CustNumber) == "")
                        {
                            strSQLScripterror = "UPDATE Customer SET Notes = @Notes   WHERE CustomerNumber = @CustNumber";
                        }
                        else
                        {
                            // The new text is appended directly after the existing notes with no
                            // separator. For example, "Paid" followed by "Late" is stored as
                            // "PaidLate", so callers must supply any line break themselves.
                            strSQLScripterror = "UPDATE Customer SET Notes = Notes + @Notes    WHERE CustomerNumber = @CustNumber";
                        }


                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@Notes", Notes);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        // The caller is held for 100 ms after the write completes, before the
                        // connection closes.
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }

            }

            public static void ReplaceCustNotes(string CustNumber, string Notes)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        string strSQLScripterror = "";
                        sqlConnection1.Open();

                        // Overwrites Notes completely, unlike UpdateCustNotes, which appends.
                        strSQLScripterror = "UPDATE Customer SET Notes = @Notes   WHERE CustomerNumber = @CustNumber";


                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@Notes", Notes);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }

            }

            public static void ReplaceCustLegalNotes(string CustNumber, string Notes)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        string strSQLScripterror = "";
                        sqlConnection1.Open();

                        // Overwrites LegalActionNotes completely, unlike UpdateCustLegalNotes,
                        // which appends.
                        strSQLScripterror = "UPDATE Customer SET LegalActionNotes = @Notes   WHERE CustomerNumber = @CustNumber";


                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@Notes", Notes);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }

            }

            public static void UpdateCustIsActive(string CustNumber)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                DateTime SQLDate = DateTime.Now.AddDays(-365);

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // This always marks the customer active, whatever recent activity exists;
                        // UpdateCustIsActiveJobC applies the date rules instead.
                        string strSQLScripterror = "UPDATE Customer SET IsActive = 1 WHERE Customer.CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

            public static void UpdateCustIsActiveJobC(string CustNumber)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                // The job-card window is 720 days back from the local clock, twice the 365-day
                // invoice window below.
                DateTime SQLDate = DateTime.Now.AddDays(-720);
                DateTime InvSQLDate = DateTime.Now.AddDays(-365);

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // Sets IsActive to 0 only when the customer has no job card newer than
                        // @JobDate and no invoice newer than @InvDate; otherwise it sets 1. For
                        // example, run today, a job card from 400 days ago keeps the customer
                        // active because of the 720-day window, while an invoice from 400 days ago
                        // does not because of the 365-day window.
                        string strSQLScripterror = "UPDATE Customer SET IsActive = (CASE WHEN " +
                                                    "((SELECT COUNT(ID) AS Expr1 FROM JobCard WHERE (JobCard.CustomerNumber = @CustNumber) AND ([JobCard].[DateTime] > @JobDate)) < 1) " +
                                                    "THEN " +
                                                    "(CASE WHEN " +
                                                    "((SELECT COUNT(InvID) AS Expr1 FROM InvoiceHeader WHERE (InvoiceHeader.CustomerNumber = @CustNumber) AND (InvoiceHeader.InvoiceDate > @InvDate)) < 1) " +
                                                    "THEN " +
                                                    "0 ELSE 1 END) " +
                                                   "ELSE 1 END) WHERE Customer.CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.Parameters.AddWithValue("@JobDate", SQLDate);
                        errorcmd.Parameters.AddWithValue("@InvDate", InvSQLDate);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

            public static void UpdateLegalActionTaken(string CustNumber, int Action)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // Action is an int, so only digits reach the query text. LegalActionDate
                        // is reset to the server's current time on every call, even when Action is
                        // unchanged.
                        string strSQLScripterror = "UPDATE Customer SET LegalActionTaken = " + Action + " , LegalActionDate = GETDATE() WHERE CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

            public static void UpdateLegalActionAmount(string CustNumber, double Amount)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        string strSQLScripterror = "UPDATE Customer SET LegalActionAmount = @Amount   WHERE CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        // The double is sent as a float parameter, and SQL Server converts it to
                        // the column's type.
                        errorcmd.Parameters.AddWithValue("@Amount", Amount);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }


            public static void UpdateLegalActionStatus(string CustNumber, string Status)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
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


            public static void UpdateCustLegalNotes(string CustNumber, string Notes)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // ISNULL treats a NULL LegalActionNotes as empty, so the first append
                        // stores just @Notes instead of leaving the column NULL.
                        string strSQLScripterror = "UPDATE Customer SET LegalActionNotes = ISNULL(LegalActionNotes, '') + @Notes    WHERE CustomerNumber = @CustNumber";


                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@Notes", Notes);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }

            }

            public static void UpdateCustCreditBalance(string CustNumber, double CreditBalance, double CreditLimit)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // Both credit figures are always written together, so a caller changing
                        // only one must pass the current value of the other.
                        string strSQLScripterror = "UPDATE Customer SET CreditBalance = @CreditBalance , CreditLimit = @CreditLimit WHERE CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CreditBalance", CreditBalance);
                        errorcmd.Parameters.AddWithValue("@CreditLimit", CreditLimit);
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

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

            public static string GetSupplierCell(string SuppNumber)
            {
                string Cell = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        // The supplier column is CellNumber, not TelCellNumber as on Customer.
                        string strSQLScripte = "SELECT CellNumber FROM Supplier WHERE SupplierNumber = @SuppNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            Cell = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Cell;



            }

            public static string GetSupplierNotes(string SuppNumber)
            {
                string Notes = "";

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT Notes FROM Supplier WHERE SupplierNumber = @SuppNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@SuppNumber", SuppNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            Notes = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return Notes;



            }

            public static void UpdateSupplierNotes(string SuppNumber, string Notes)
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        // The old and new notes are joined in C# before the write, not in SQL. A
                        // NULL stored value reads as "", so the result is just the new text. For
                        // example, "A" plus "B" is saved as "AB".
                        string OldNotes = GetSupplierNotes(SuppNumber);

                        Notes = OldNotes + Notes;

                        sqlConnection1.Open();

                        string strSQLScripterror = "UPDATE Supplier SET Notes = @Notes  WHERE SupplierNumber = @SuppNumber";


                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@Notes", Notes);
                        errorcmd.Parameters.AddWithValue("@SuppNumber", SuppNumber);
                        errorcmd.ExecuteNonQuery();
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }

            }

            /// <summary>
            /// Records one outgoing message. CommDate comes from the server clock and Type is
            /// always 'SEND'. Every null string argument is stored as "" rather than NULL.
            /// </summary>
            public static void CustomerCommInsert(string CustNumber, string CellNumber, string EmailAddress, int SMS, int Mail, string Subject, string Message, string Sender, string Attachment, string TempKey)
            {
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // SMS and Mail are ints placed directly in the text for TypeSMS and
                        // TypeMAIL; all other values go through parameters.
                        string strSQLScripterror = "Insert into CustomerCommunication  (CustomerNumber,TelCellNumber, EmailAddress, CommDate, TypeSMS, TypeMAIL, Subject, Message,Sender, Attachment, Type,TempKey) Values (@CustNumber,@CellNumber,@EmailAddress, GETDATE(), " + SMS + "," + Mail + ",@Subject,@Message,@Sender,@Attachment, 'SEND',@TempKey)";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                        errorcmd.Parameters.AddWithValue("@CellNumber", CellNumber ?? "");
                        errorcmd.Parameters.AddWithValue("@EmailAddress", EmailAddress ?? "");
                        errorcmd.Parameters.AddWithValue("@Subject", Subject ?? "");
                        errorcmd.Parameters.AddWithValue("@Message", Message ?? "");
                        errorcmd.Parameters.AddWithValue("@Sender", Sender ?? "");
                        errorcmd.Parameters.AddWithValue("@Attachment", Attachment ?? "");
                        errorcmd.Parameters.AddWithValue("@TempKey", TempKey ?? "");
                        errorcmd.ExecuteNonQuery();
                        System.Threading.Thread.Sleep(100);
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

            /// <summary>
            /// Links a document to a communication row. The INSERT lists no columns, so values are
            /// matched by table column order: DocID, CommID, DocName, DocType.
            /// </summary>
            public static void CustomerCommDocsInsert(Guid DocID, int CommID, string DocName, string DocType)
            {
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();
                        // A Guid formats as hex digits and dashes, and CommID as digits, so both
                        // are quoted or placed as literals here; the two names are passed as
                        // parameters.
                        string strSQLScripterror = "Insert into CustomerCommDocs Values ('" + DocID + "'," + CommID + ",@DocName,@DocType)";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@DocName", DocName ?? "");
                        errorcmd.Parameters.AddWithValue("@DocType", DocType ?? "");
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }



            }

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
            /// Finds the CustomerCommunication row written by CustomerCommInsert, using the same
            /// customer number and TempKey. The returned ID is what CustomerCommDocsInsert expects
            /// as CommID, so the insert must come first. Returns 0 when nothing matches; if the key
            /// was reused, the last row read wins.
            /// </summary>
            public static int GetCustCommID(string CustNumber, string TempKey)
            {
                int CommID = 0;

                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT ID FROM CustomerCommunication WHERE CustomerNumber = @CustNumber AND TempKey = @TempKey";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        // Nulls become "", matching how CustomerCommInsert stored them, so a null
                        // TempKey still finds rows written with a null key.
                        command.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                        command.Parameters.AddWithValue("@TempKey", TempKey ?? "");

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            // ID is converted with Convert.ToInt32, so any integer column type
                            // reads correctly here.
                            CommID = Convert.ToInt32(dr.GetValue(0));
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CommID;


            }

            /// <summary>
            /// Returns "0" when no invoice matches or the query fails. A NULL CustomerNumber gives
            /// "" instead, so callers can tell those two cases apart.
            /// </summary>
            public static string GetCustNumFromInvoice(string InvoiceNumber)
            {
                string CustomerNumber = "0";
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CustomerNumber FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CustomerNumber = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CustomerNumber;


            }

            /// <summary>
            /// Uses the same fallbacks as GetCustNumFromInvoice: "0" when there is no match or an
            /// error, and "" for a NULL customer number.
            /// </summary>
            public static string GetCustNumFromJobCard(string JOBNumber)
            {
                string CustomerNumber = "0";
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CustomerNumber FROM Jobcard WHERE JobNumber = @JobNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@JobNumber", JOBNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CustomerNumber = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CustomerNumber;


            }

            /// <summary>
            /// Uses the same fallbacks as GetCustNumFromInvoice: "0" when there is no match or an
            /// error, and "" for a NULL customer number.
            /// </summary>
            public static string GetCustNumFromCreditNote(string CreditNoteNumber)
            {
                string CustomerNumber = "0";
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CustomerNumber FROM CreditNoteHeader WHERE CreditNoteNumber = @CreditNoteNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CreditNoteNumber", CreditNoteNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CustomerNumber = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CustomerNumber;


            }

            /// <summary>
            /// Uses the same fallbacks as GetCustNumFromInvoice: "0" when there is no match or an
            /// error, and "" for a NULL customer number.
            /// </summary>
            public static string GetCustNumFromQuotation(string QuoteNumber)
            {
                string CustomerNumber = "0";
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CustomerNumber FROM QuoteHeader WHERE QuoteNumber = @QuoteNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CustomerNumber = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CustomerNumber;


            }

            /// <summary>
            /// Uses the same fallbacks as GetCustNumFromInvoice: "0" when there is no match or an
            /// error, and "" for a NULL customer number.
            /// </summary>
            public static string GetCustNumFromLegalyArmed(string CaseNumber)
            {
                string CustomerNumber = "0";
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripte = "SELECT CustomerNumber FROM LegalyArmed WHERE CaseNumber = @CaseNumber";
                        SqlCommand command = new SqlCommand(strSQLScripte, sqlConnection1);
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.AddWithValue("@CaseNumber", CaseNumber);

                        SqlDataReader dr = command.ExecuteReader();

                        while (dr.Read())
                        {

                            CustomerNumber = dr.GetValue(0).ToString();
                        }

                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
                return CustomerNumber;


            }

        public static void UpdateCustIsActiveB(string CustNumber, int IsActive)
        {

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            DateTime SQLDate = DateTime.Now.AddDays(-365);

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();
                    // IsActive is an int placed directly in the text. Typical values are 0 or 1,
                    // matching UpdateCustIsActiveJobC.
                    string strSQLScripterror = "UPDATE Customer SET IsActive = " + IsActive + " WHERE Customer.CustomerNumber = @CustNumber";

                    SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                    errorcmd.CommandType = System.Data.CommandType.Text;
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
        /// Returns true when no joined table holds the customer number. It also returns true when
        /// the customer row itself does not exist, because no rows are read. The joins can produce
        /// one row per combination of matches, so every row is checked.
        /// </summary>
        public static bool CanDeleteCustOLD(string CustNumber)
        {
            bool CanDelTrans = true;

            ConfigurationManager.RefreshSection("connectionStrings");

            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                {
                    sqlConnection1.Open();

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
        /// Returns true only when none of the listed tables references the customer number. The
        /// CASE stops at the first table that matches.
        /// </summary>
        public static bool CanDeleteCust(string CustNumber)
        {
            bool CanDelCust = false;

            // Refresh connection strings from config file
            ConfigurationManager.RefreshSection("connectionStrings");

            // Retrieve connection string
            string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            // SQL query to check tables for references
            string strSQLScript = @"
                SELECT CASE 
                    WHEN EXISTS (SELECT 1 FROM Payment WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM Journal WHERE Client = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM QuoteHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM LegalyArmed WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM Training WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM JobCard WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InventoryBackorder WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM TransfersIBTHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InvoiceHeaderCons WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InvoiceHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CreditExchangeHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CreditNoteHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CustomerCommunication WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM GCHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM AmmoRegister WHERE CustNo = @CustNumber) THEN 0
                    ELSE 1
                END AS CanDelete;
            ";

            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(myConnectString))
                {
                    using (SqlCommand command = new SqlCommand(strSQLScript, sqlConnection))
                    {
                        // Parameterized query to prevent SQL injection
                        command.Parameters.AddWithValue("@CustNumber", CustNumber);
                        sqlConnection.Open();

                        // Execute query and retrieve single result
                        int result = (int)command.ExecuteScalar();
                        CanDelCust = (result == 1);
                    }
                }
            }
            catch (SqlException ex)
            {
                // Any SqlException, such as a failed connection or a missing table, is reported as
                // "cannot delete".
                CanDelCust = false; // Fail-safe
            }

            return CanDelCust;
        }


        /// <summary>
        /// Deletes the Customer row with no reference check of its own. CanDeleteCust performs that
        /// check against the related tables.
        /// </summary>
        public static void DeleteFromCustomer(string CustNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");

                string myConnectString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection sqlConnection1 = new SqlConnection(myConnectString))
                    {
                        sqlConnection1.Open();

                        string strSQLScripterror = "DELETE FROM Customer WHERE CustomerNumber = @CustNumber";

                        SqlCommand errorcmd = new SqlCommand(strSQLScripterror, sqlConnection1);
                        errorcmd.CommandType = System.Data.CommandType.Text;
                        errorcmd.Parameters.AddWithValue("@CustNumber", CustNumber);
                        errorcmd.ExecuteNonQuery();
                        sqlConnection1.Close();
                    }
                }

                catch (SqlException err)
                {


                }
            }

            catch (SqlException err)
            {


            }
           


        }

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
