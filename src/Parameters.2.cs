using System;
using System.Data.SqlClient;

using System.Configuration;

namespace EldaRia
{
    /// <summary>
    /// These are static accessors for the single-row Parameters table. Each call opens its own
    /// connection, runs one SELECT, and returns a fixed default (0, "", false or the current time)
    /// when no row is read or a SqlException occurs.
    /// </summary>
    public static class Parameters
    {
        public static double GetVAT()
        {
            // A 0 is returned when Parameters has no rows or the query raises a SqlException.
            // Callers cannot tell that case from a real rate of zero.
            double vat = 0;
            // RefreshSection makes the next read come from the config file on disk. An edited
            // connection string is then picked up without restarting the process. Every getter
            // here repeats this step before it reads the string.
            ConfigurationManager.RefreshSection("connectionStrings");

            // ConnectionStrings returns null for a name that is not configured. The
            // .ConnectionString access then throws outside the try block, so that failure reaches
            // the caller instead of becoming the default value.
            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT VATPercentage FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    // Every row is read and each one overwrites vat, so if Parameters holds more
                    // than one row, the last row returned wins. The getters below all follow this
                    // same last-row rule.
                    while (dr.Read())
                    {
                        vat = Convert.ToDouble(dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }
            return vat;

        }



        public static string GetCashCust()
        {
            // An empty string means no row was read or the query failed. Callers cannot tell that
            // from an empty column, because a null column also gives "".
            string AccountNumber = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT CashCustAccount FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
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


        public static DateTime GetFirstPeriodThis()
        {
            // The current time is returned when Parameters has no rows or the query raises a
            // SqlException.
            DateTime per = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();

                    string myReader = "SELECT PerStartThis01 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The date is parsed from its current-culture string form, so reading and
                        // parsing happen under the same culture setting.
                        per = Convert.ToDateTime(dr.GetValue(0).ToString());


                    }
                }
            }
            catch (SqlException)
            {
            }
            return per;

        }



        public static DateTime GetFirstPeriodLast()
        {
            // The current time is returned when Parameters has no rows or the query raises a
            // SqlException.
            DateTime per = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();

                    string myReader = "SELECT PerStartLast01 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        per = Convert.ToDateTime(dr.GetValue(0).ToString());


                    }
                }
            }
            catch (SqlException)
            {
            }
            return per;
        }

        public static string GetSMSAPIID()
        {
            // The result is "" when there is no row, when the column is null, or when a
            // SqlException occurs.
            string api = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT SMSAPIID FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetSMSUserName()
        {
            string username = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT SMSUserName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetSMSPassWord()
        {
            string password = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT SMSPassWord FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetCompanyName()
        {
            string name = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT TradingName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetTownName()
        {
            string name = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // The town is taken from the Address4 column, so the result depends on
                    // addresses being entered with the town in the fourth line.
                    string myReader = "SELECT Address4 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetCompanyTelNo()
        {
            string name = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT TelWorkCode, TelWorkNumber FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The code and the number are joined with no separator. For example,
                        // TelWorkCode "021" and TelWorkNumber "5551234" give "0215551234". If
                        // either column is null, it adds an empty string.
                        name = dr.GetValue(0).ToString();
                        name += dr.GetValue(1).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return name;
        }

        public static bool EnableGenSign()
        {
            // False is the default whenever no row is read or the query fails, so the feature
            // stays off in those cases.
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT EnableGenSignatures FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // Convert.ToBoolean accepts a bit column directly, so no string round trip
                        // is needed here.
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool EnableFASign()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT EnableFirearmSignatures FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool EnableCreditBalCheck()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT EnableCreditBalCheck FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool IsShowDB()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT IsShowDB FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool IsMaster(int CompanyID)
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // This is the only query here filtered by row. If no row has the given ID, the
                    // method returns false, the same result as a row whose IsMaster is false.
                    string myReader = "SELECT IsMaster FROM Parameters where [ID] = @CompanyID";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;
                    // AddWithValue infers the SQL type from the int argument, so the ID is sent as
                    // an int parameter and is never part of the SQL text.
                    myCommand.Parameters.AddWithValue("@CompanyID", CompanyID);

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static DateTime GetInterestRunDate()
        {
            // This default of the current time is kept only when the query returns no rows or
            // raises a SqlException. A null column takes the branch below instead.
            DateTime per = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT InterestRunDate FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The null test must come before the conversion. DBNull.ToString() gives
                        // an empty string, which Convert.ToDateTime cannot parse. This is the only
                        // getter here that gives a null column its own value.
                        if (dr.GetValue(0) != DBNull.Value)
                        {
                            per = Convert.ToDateTime(dr.GetValue(0).ToString());
                        }
                        else
                        {
                            // A null run date falls back to a fixed start-of-2010 value, one
                            // second past midnight, so callers always get a real date. Day and
                            // month are both 01, so the parse gives the same date under any
                            // current culture's day/month order.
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
            // Both catch blocks handle only SqlException, so the method returns normally even if
            // the update fails. The config lookup is inside the outer try, but a missing
            // connection string raises a different exception type and still escapes.
            try
            {

                ConfigurationManager.RefreshSection("connectionStrings");

                string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection MyConnection = new SqlConnection(connectionString))
                    {
                        MyConnection.Open();
                        // With no WHERE clause, this sets InterestRunDate on every row of
                        // Parameters. GetInterestRunDate returns the value from the last row read,
                        // so after this update every row agrees with what it will return.
                        string myReader = "UPDATE Parameters " +
                                            "SET InterestRunDate = @InterestRunDate";

                        SqlCommand myCommand = new SqlCommand(myReader, MyConnection);
                        myCommand.CommandType = System.Data.CommandType.Text;
                        // The parameter is typed as SqlDbType.DateTime. That type stores times
                        // rounded to about 1/300 second and accepts only years 1753 to 9999, so a
                        // DateTime.MinValue argument raises a SqlException, which the handler
                        // below swallows.
                        myCommand.Parameters.Add("@InterestRunDate", System.Data.SqlDbType.DateTime).Value = InterestRunDate;
                        myCommand.ExecuteNonQuery();
                        MyConnection.Close();
                    }
                }
                catch (SqlException)
                {
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
        }

        public static string GetInternalSupplier()
        {
            string InternalSupplier = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT InternalSupplier FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetBranchCode()
        {
            string branch = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // The branch code is read from the FBranchCode column.
                    string myReader = "SELECT FBranchCode FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        branch = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return branch;
        }

        /// <summary>
        /// The EXT variants take the connection string from the caller instead of from app config,
        /// so they can read the Parameters table of another database. For that reason they skip
        /// RefreshSection.
        /// </summary>
        public static string GetCompanyNameEXT(string strConnString)
        {
            string name = "";
            
            try
            {
                // The caller must supply a valid connection string. A malformed string makes the
                // SqlConnection constructor throw an ArgumentException, which the SqlException
                // handler does not catch.
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string myReader = "SELECT TradingName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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


        public static string GetRegCompanyNameEXT(string strConnString)
        {
            string name = "";

            try
            {
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string myReader = "SELECT RegisteredName FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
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

        public static string GetCompanyTelNoEXT(string strConnString)
        {
            string name = "";

            try
            {
                using (SqlConnection myConnection = new SqlConnection(strConnString))
                {
                    myConnection.Open();
                    string myReader = "SELECT TelWorkCode, TelWorkNumber FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        // The code and the number are joined with no separator, the same way as in
                        // GetCompanyTelNo, so both methods give identical strings for identical
                        // rows.
                        name = dr.GetValue(0).ToString();
                        name += dr.GetValue(1).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return name;
        }

        public static string GetQuotationString()
        {
            string RetVal = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT QuoteHeader FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        RetVal = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return RetVal;
        }

        public static bool EnableInvoiceExtra()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // The feature flag lives in the generic column UserFieldB4. Renaming or
                    // repurposing that column changes this switch.
                    string myReader = "SELECT UserFieldB4 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static string GetInvoiceExtraTypeString()
        {
            string RetVal = "";
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // The text for this setting comes from the generic column UserFieldS3.
                    string myReader = "SELECT UserFieldS3 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        RetVal = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }
            return RetVal;
        }

        public static bool DisableAgeingOnInvoicePrint()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // A true value in UserFieldB5 means ageing is disabled, so the flag's meaning
                    // is the inverse of an enable switch.
                    string myReader = "SELECT UserFieldB5 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool EnableCashInvoicePaymentLater()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // This switch comes from the generic column UserFieldB7.
                    string myReader = "SELECT UserFieldB7 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool EnableAverageCost()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // This switch comes from the generic column UserFieldB8.
                    string myReader = "SELECT UserFieldB8 FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool AllowOpenInvoiceFinance()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT AllowOpenInvoiceFinance FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool EnforceCustDetail()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    string myReader = "SELECT EnforceCustDetail FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

        public static bool DisableInvoiceWhenCustIsOnHold()
        {
            bool result = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string connectionString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(connectionString))
                {
                    myConnection.Open();
                    // The method name and the column name differ. The value read is
                    // BlockInvoiceCustBlocked.
                    string myReader = "SELECT BlockInvoiceCustBlocked FROM Parameters";

                    SqlCommand myCommand = new SqlCommand(myReader, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        result = Convert.ToBoolean(dr.GetValue(0));
                    }
                }
            }
            catch (SqlException)
            {
            }
            return result;
        }

    }
}
