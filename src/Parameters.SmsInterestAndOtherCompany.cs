/*
 * Reads individual settings from a Parameters table and writes one of them back. Each getter opens
 * its own SqlConnection, runs a one-column SELECT with no WHERE clause and keeps the value from
 * the last row the reader returns. If there are no rows, the getter returns the default it started
 * with. Most methods use DbConfig.MainConnectionString after refreshing the connectionStrings
 * section, while the three EXT methods take a connection string from the caller. Getters swallow
 * SqlException and return their default, whereas UpdateInterestRunDate lets it reach the caller;
 * no state is kept between calls.
 */
using System;
using System.Data.SqlClient;

using System.Configuration;

namespace EldaRia
{
    public static partial class Parameters
    {



        /// <summary>
        /// Returns CashCustAccount as text, or an empty string if there are no rows or a
        /// SqlException occurs; a NULL column also gives an empty string, since DBNull converts to
        /// "".
        /// </summary>
        public static string GetCashCust()
        {
            string AccountNumber = "";
            // Discards the cached connectionStrings section so that any later read of it in this
            // process reloads it from the configuration file.
            ConfigurationManager.RefreshSection("connectionStrings");

            // This lookup sits outside the try, so any exception it raises goes straight to the
            // caller rather than being swallowed below.
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT CashCustAccount FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    // The loop overwrites the result on every row, so with several Parameters rows
                    // the last one read is returned.
                    while (dr.Read())
                    {
                        AccountNumber = dr.GetValue(0).ToString();

                    }
                }
            }
            catch (SqlException)
            {
            }
            return AccountNumber;

        }





        /// <summary>
        /// Starts from DateTime.Now, which is what callers receive when the table is empty or the
        /// query fails with a SqlException.
        /// </summary>
        public static DateTime GetFirstPeriodLast()
        {
            DateTime per = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();

                    string strSQL = "SELECT PerStartLast01 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The value is converted through its string form using the current
                        // culture. A NULL column becomes "", which makes Convert.ToDateTime throw
                        // a FormatException that is not caught here.
                        per = Convert.ToDateTime(dr.GetValue(0).ToString());


                    }
                }
            }
            catch (SqlException)
            {
            }
            return per;
        }

        /// <summary>
        /// Same read pattern as GetCashCust, returning SMSAPIID as text or an empty string.
        /// </summary>
        public static string GetSMSAPIID()
        {
            string api = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT SMSAPIID FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        api = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return api;

        }

        /// <summary>
        /// Returns SMSUserName as text; an empty string covers no rows, NULL and SqlException
        /// alike, so callers cannot tell these cases apart.
        /// </summary>
        public static string GetSMSUserName()
        {
            string username = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT SMSUserName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        username = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return username;

        }

        /// <summary>
        /// Returns SMSPassWord as text, with the same empty-string default and error handling as
        /// the other string getters.
        /// </summary>
        public static string GetSMSPassWord()
        {
            string password = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT SMSPassWord FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        password = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return password;

        }









        /// <summary>
        /// Like GetFirstPeriodLast, this defaults to DateTime.Now for no rows or a SqlException,
        /// but it handles a NULL column explicitly instead of failing on it.
        /// </summary>
        public static DateTime GetInterestRunDate()
        {
            DateTime per = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT InterestRunDate FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // Checks for NULL before converting, because converting DBNull's empty
                        // string form would throw.
                        if (dr.GetValue(0) != DBNull.Value)
                        {
                            per = Convert.ToDateTime(dr.GetValue(0).ToString());
                        }
                        else
                        {
                            // A NULL run date becomes a fixed date. "01/01/2010 00:00:01" parses
                            // to 1 January 2010, one second past midnight, whether the culture
                            // reads the day or the month first, because both parts are 01.
                            per = Convert.ToDateTime("01/01/2010 00:00:01");
                        }

                    }
                }
            }
            catch (SqlException)
            {
            }
            return per;

        }

        public static void UpdateInterestRunDate(DateTime InterestRunDate)
        {
            // Both catch blocks handle only SqlException and rethrow it, so a failed update reaches
            // the caller. The config lookup is inside the outer try; a missing connection string
            // raises a different exception type, which escapes too.
            try
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string connectionString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection MyConnection = new SqlConnection(connectionString))
                    {
                        MyConnection.Open();
                        // There is no WHERE clause, so every row in Parameters receives the same
                        // date.
                        string strSQL = "UPDATE Parameters " +
                                            "SET InterestRunDate = @InterestRunDate";

                        SqlCommand myCommand = new SqlCommand(strSQL, MyConnection);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // The parameter is typed as SqlDbType.DateTime. That type stores times
                        // rounded to about 1/300 second and accepts only years 1753 to 9999, so a
                        // DateTime.MinValue argument raises a SqlTypeException, which reaches the
                        // caller.
                        myCommand.Parameters.Add("@InterestRunDate", System.Data.SqlDbType.DateTime).Value = InterestRunDate;
                        // The affected-row count is ignored. If the table is empty, nothing is
                        // written and no error is raised.
                        myCommand.ExecuteNonQuery();
                        MyConnection.Close();
                    }
                }
                catch (SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns InternalSupplier as text, or an empty string if there are no rows, the value is
        /// NULL or a SqlException occurs.
        /// </summary>
        public static string GetInternalSupplier()
        {
            string InternalSupplier = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT InternalSupplier FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        InternalSupplier = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return InternalSupplier;
        }


        /// <summary>
        /// Reads TradingName from the database named by the caller's connection string. No
        /// configuration refresh is done, so this can query a database other than the main one.
        /// </summary>
        public static string GetCompanyNameEXT(string strConnString)
        {
            string name = "";
            
            try
            {
                // A malformed connection string makes the SqlConnection constructor throw an
                // ArgumentException, which the SqlException handler does not catch.
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT TradingName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        name = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return name;
        }


        /// <summary>
        /// Same as GetCompanyNameEXT but reads RegisteredName, returning an empty string for no
        /// rows, NULL or a SqlException.
        /// </summary>
        public static string GetRegCompanyNameEXT(string strConnString)
        {
            string name = "";

            try
            {
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT RegisteredName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        name = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return name;
        }

        /// <summary>
        /// Builds the phone number by joining TelWorkCode and TelWorkNumber from the caller's
        /// database.
        /// </summary>
        public static string GetCompanyTelNoEXT(string strConnString)
        {
            string TelNo = "";

            try
            {
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string strSQL = "SELECT TelWorkCode, TelWorkNumber FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(strSQL, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The two parts are joined with no separator: a code of "011" and a number
                        // of "5551234" give "0115551234". A NULL in either column contributes an
                        // empty string.
                        TelNo = dr.GetValue(0).ToString();
                        TelNo += dr.GetValue(1).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            // With several rows, the code and number both come from the last row read, because
            // TelNo is reassigned before the append on each pass.
            return TelNo;
        }










    }
}
