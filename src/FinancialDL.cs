/*
 * Reads and changes customer and supplier ledger figures held in SQL Server tables, with one
 * static method per statement. Most methods fetch the connection string from configuration after
 * RefreshSection, so the entry is read afresh from the config file. Per-period amounts sit in
 * columns whose names are built in code from a prefix such as BalanceThis, BalanceLast, SalesThis,
 * SalesLast, CurrBalanceThis or Ageing plus a period suffix, and AppSession.ThisPeriod supplies
 * the current period. Amounts, keys, text and dates that reach the database are bound through
 * AddParameter, while column names and the arithmetic sign are spliced into the SQL text. The two
 * Oldest methods spread an amount across the period columns in a fixed order. The ageing helpers
 * combine the Parameters table, a supplier's MonthEnd day, GetStatementDate and DateTimeSpan to
 * place an invoice in a bucket, and the class keeps no state between calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using Microsoft.VisualBasic;

namespace EldaRia
{
    /// <summary>
    /// Static data access for the customer and supplier ledgers. Every method opens its own
    /// connection from the NewDataSQLConnectionString entry. SQL errors are caught and ignored,
    /// except in InsertJournal, UpdateOrderClosed and the reads of a balance, ageing or payables
    /// amount (customer and supplier period columns, AccountsPayable debit, credit and balance),
    /// which pass them on to the caller, so a failed write elsewhere leaves no trace, and another
    /// failed read returns its default value.
    /// </summary>
    public static class FinancialDL
    {
        /// <summary>
        /// Binds one named parameter to cmd. A DateTime is sent explicitly as SQL datetime2, which
        /// keeps its full range and precision instead of the narrower datetime that AddWithValue
        /// would infer. Every other value goes through AddWithValue, whose SQL type follows the CLR
        /// type, so a double becomes float and an int becomes int. A null value is replaced by an
        /// empty string, so a null text argument is stored or compared as '' rather than as SQL
        /// NULL. A WHERE clause given null therefore matches only rows holding an empty string.
        /// </summary>
        private static void AddParameter(SqlCommand cmd, string name, object value)
        {
            // Only a boxed DateTime takes this branch. A DateTime? that is null boxes to null,
            // falls to the else branch and is bound as an empty string.
            if (value is DateTime)
            {
                cmd.Parameters.Add(name, SqlDbType.DateTime2).Value = value;
            }
            else
            {
                cmd.Parameters.AddWithValue(name, value ?? "");
            }
        }

        /// <summary>
        /// Prepares a column name, or part of one, for use inside square brackets. Each ] is
        /// doubled, which is how SQL Server escapes a closing bracket inside a bracketed
        /// identifier, so "a]b" becomes "a]]b" and cannot end the bracket early. Null is handed
        /// back unchanged. Appended to a prefix it adds nothing, so "BalanceThis" +
        /// EscapeName(null) is just "BalanceThis".
        /// </summary>
        private static string EscapeName(string name)
        {
            return name == null ? name : name.Replace("]", "]]");
        }

        private static string SqlOperator(string AddOrMinus)
        {
            string op = AddOrMinus == null ? "" : AddOrMinus.Trim();
            return (op == "+" || op == "-") ? op : "";
        }

        #region FINANCIALS

        /* CLIENT FUNCTIONS */
        public static void InsertJournal(string CustomerNumber, DateTime PaymentDate, string JournalDesc, string Reference, double Amount,
            string RefInv, string Reason, double IntAmount)
        {
            // RefreshSection makes the next ConnectionStrings lookup read the section again from
            // the configuration file. If the entry is missing, the indexer gives null and reading
            // ConnectionString throws NullReferenceException. Every catch in this class takes only
            // SqlException, so that error reaches the caller of any method here that reads the
            // entry.
            ConfigurationManager.RefreshSection("connectionStrings");
            // Every method in the class that looks up a connection uses this same entry name, so
            // changing the name means changing each copy.
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                // The using block disposes the connection even when a statement throws, so the
                // explicit Close calls in these methods matter only on the normal path.
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    // JournalDate is filled by the server's GETDATE(), so the PaymentDate argument
                    // plays no part in the row. The customer number is written to the Client
                    // column.
                    string SQL = "INSERT INTO Journal  (Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason,IntAmount) "
                                + "VALUES (@CustomerNumber"
                                + ",GETDATE(),@JournalDesc"
                                + "," + "@Reference"
                                + ",@Amount,@RefInv"
                                + ",@Reason,@IntAmount)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@CustomerNumber", CustomerNumber);
                    AddParameter(cmd, "@JournalDesc", JournalDesc);
                    AddParameter(cmd, "@Reference", Reference);
                    // Amount and IntAmount are doubles and go in as SQL float, so a value such as
                    // 0.1 is held in binary floating point rather than as an exact decimal.
                    AddParameter(cmd, "@Amount", Amount);
                    AddParameter(cmd, "@RefInv", RefInv);
                    AddParameter(cmd, "@Reason", Reason);
                    AddParameter(cmd, "@IntAmount", IntAmount);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
                // throw without an argument keeps the original stack trace of the SqlException.
                throw;
            }
        }

        /// <summary>
        /// Adds Amount to, or subtracts it from, one customer's BalanceThis column for the period
        /// held in AppSession.ThisPeriod when the call is made.
        /// </summary>
        public static void UpdateCustBalance(string CustNumber, double Amount, string AddOrMinus)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                // AppSession.ThisPeriod is the current period number, possibly a single digit.
                string mstrMonth = AppSession.ThisPeriod;
                // Pads a single-digit period so the name matches the two-digit column suffix: "3"
                // becomes "03" and the column BalanceThis03, while "11" stays as it is. A null
                // ThisPeriod throws NullReferenceException at Length, and the SqlException catches
                // let it through.
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                string mstrPeriod = "BalanceThis" + mstrMonth;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // The column name is written into the text in brackets because a column
                        // cannot be a parameter. The sign comes from SqlOperator, and the amount
                        // and customer number are parameters. With AddOrMinus "-" and Amount 40, a
                        // BalanceThis03 of 100 becomes 60. A NULL column stays NULL, since NULL
                        // plus or minus anything is NULL. If no customer has that number, no row
                        // changes and no error arises.
                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Performs the same update as the three-argument overload, but the caller gives both the
        /// period and the connection string. No configuration is read and AppSession is not
        /// consulted, so a caller can target a period other than the current one, or another
        /// database.
        /// </summary>
        public static void UpdateCustBalance(string CustNumber, double Amount, string AddOrMinus, string Period, string strConnString)
        {
            try
            {
                // Period is padded before it is escaped, so "7" gives BalanceThis07. A null Period
                // throws NullReferenceException at Length, which the catches do not take.
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }

                string mstrPeriod = "BalanceThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Unlike the overload above, this version does not pad Period, so the value must already
        /// match the column suffix. "07" reaches BalanceThis07, while "7" names a column
        /// BalanceThis7.
        /// </summary>
        public static void UpdateCustBalancePeriod(string CustNumber, double Amount, string AddOrMinus, string Period)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrPeriod = "BalanceThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Moves one of the customer's Ageing columns by Amount in the direction given by
        /// AddOrMinus. The column is named by Ageing plus Period exactly as given; no padding is
        /// applied, so the caller supplies the exact suffix.
        /// </summary>
        public static void UpdateCustAgeingPeriod(string CustNumber, double Amount, string AddOrMinus, string Period)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrPeriod = "Ageing" + EscapeName(Period);
                
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // With Period "02" the column is Ageing02. AddOrMinus "+" with Amount 30
                        // on a stored 70 leaves 100, and a NULL stored value stays NULL.
                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Takes the connection string from the caller and skips the configuration lookup.
        /// Otherwise it builds and runs the same UPDATE on the Customer table as the four-argument
        /// version, again without padding Period.
        /// </summary>
        public static void UpdateCustAgeingPeriod(string CustNumber, double Amount, string AddOrMinus, string Period, string strConnString)
        {
            try
            {
                string mstrPeriod = "Ageing" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Spreads Amount across the customer's period balances, oldest column first. Each column
        /// is adjusted by no more than it holds, until the amount is used up or the columns run
        /// out.
        /// </summary>
        public static void UpdateCustBalanceOldest(string CustNumber, double Amount, string AddOrMinus)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                int periodCounter = 1;
                string iperiods = "";
                string mPeriod = "";
                // Balance holds the figure last read from the column being visited.
                double Balance = 0;
                // Due is the part of Amount still to be placed. It starts as Amount and shrinks by
                // each share taken.
                double Due = 0;
                // Age is the share placed on the current column. It is subtracted from Due at the
                // top of the next pass.
                double Age = 0;


                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        Due = Amount;
                        // periodCounter runs from 1 to 25. Values 1 to 13 visit BalanceLast01 to
                        // BalanceLast13, and 14 to 25 visit BalanceThis01 to BalanceThis12, so the
                        // BalanceLast columns are worked through first. Trace with Amount 150 and
                        // "-": BalanceLast01 holds 100, so Age is 100 and that column drops to 0.
                        // Due becomes 50, BalanceLast02 holds 80, Age is 50 and that column drops
                        // to 30. Due is then 0 and the remaining passes do nothing.
                        for (periodCounter = 1; periodCounter < 26; periodCounter++)
                        {
                            // Due is reduced here, at the start of the following pass, and Age is
                            // then cleared. A skipped column therefore leaves Age at 0 and does
                            // not reduce Due.
                            Due = Due - Age;
                            Age = 0;
                            // Once Due is 0 or below, later passes skip everything. The loop still
                            // counts to 25 but no longer touches the database.
                            if (Due > 0)
                            {
                                if (periodCounter <= 13)
                                {
                                    iperiods = periodCounter.ToString();
                                    if (iperiods.Length < 2)
                                    {
                                        iperiods = "0" + iperiods;
                                    }
                                    mPeriod = "BalanceLast" + iperiods;
                                }
                                else
                                {
                                    // Counter 14 maps to the first BalanceThis column: 14 - 13 =
                                    // 1, padded to "01", giving BalanceThis01. Counter 25 gives
                                    // BalanceThis12.
                                    iperiods = (periodCounter - 13).ToString();
                                    if (iperiods.Length < 2)
                                    {
                                        iperiods = "0" + iperiods;
                                    }
                                    mPeriod = "BalanceThis" + iperiods;
                                }

                                // The same connection object is opened and closed on each pass
                                // inside one using block. SqlConnection can be reopened after
                                // Close, and the using disposes it once the loop ends.
                                conn.Open();
                                // mPeriod is made only from fixed prefixes and the counter, so it
                                // appears here without brackets.
                                string queryatl = "SELECT " + mPeriod + " FROM Customer WHERE CustomerNumber = @CustNumber";
                                SqlCommand cmdatl = new SqlCommand(queryatl, conn);
                                cmdatl.CommandType = CommandType.Text;
                                AddParameter(cmdatl, "@CustNumber", CustNumber);
                                // GetDouble needs the column's SQL type to be float, and any other
                                // type raises InvalidCastException. Exceptions other than
                                // SqlException, including those from GetDouble, pass out of this
                                // method.
                                SqlDataReader readeratl = cmdatl.ExecuteReader();
                                while (readeratl.Read())
                                {
                                    //this one throws the error when its null!!
                                    Balance = readeratl.GetDouble(0);
                                }
                                // Closing the connection also closes the reader left open above,
                                // which frees the connection for the next pass.
                                conn.Close();

                                // Only a positive balance takes a share. A zero or negative column
                                // is passed over, and Due carries on to the next column unchanged.
                                if (Balance > 0)
                                {
                                    // Age is the smaller of Due and Balance. With Due 50 and
                                    // Balance 80 it is 50, and the walk ends. With Due 150 and
                                    // Balance 100 it is 100, and 50 moves on.
                                    if (Due <= Balance)
                                    {
                                        Age = Due;
                                    }
                                    else
                                    {
                                        Age = Balance;
                                    }

                                    // The update runs on a second connection opened just for it,
                                    // while the first connection is closed.
                                    using (SqlConnection conn2 = new SqlConnection(strConnString))
                                    {
                                        conn2.Open();
                                        // The sign comes from AddOrMinus, but Age is worked out as
                                        // if the column were being reduced. With "+", each column
                                        // still takes at most its own balance as its share, yet
                                        // grows by that share: Balance 100 and Due 150 leave the
                                        // column at 200.
                                        string query2 = "UPDATE Customer SET [" + mPeriod + "]  = [" + mPeriod + "] " + SqlOperator(AddOrMinus) + " @Age WHERE  CustomerNumber = @CustNumber";
                                        SqlCommand cmdupdatl = new SqlCommand(query2, conn2);
                                        cmdupdatl.CommandType = CommandType.Text;
                                        AddParameter(cmdupdatl, "@Age", Age);
                                        AddParameter(cmdupdatl, "@CustNumber", CustNumber);
                                        cmdupdatl.ExecuteNonQuery();
                                        conn2.Close();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds Amount to one customer's SalesThis column for the current period. There is no sign
        /// argument, so the column goes down only when Amount is negative.
        /// </summary>
        public static void UpdateCustSales(string CustNumber, double Amount)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                string mstrMonth = AppSession.ThisPeriod;
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                // With ThisPeriod "4" the target is SalesThis04. An Amount of 250 on a stored 1000
                // leaves 1250.
                string mstrPeriod = "SalesThis" + mstrMonth;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] + @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Overload with the caller's period and connection string. As in the matching
        /// UpdateCustBalance overload, the period is padded to two digits and then escaped, and no
        /// configuration or AppSession value is read.
        /// </summary>
        public static void UpdateCustSales(string CustNumber, double Amount, string Period, string strConnString)
        {
            try
            {
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                string mstrPeriod = "SalesThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Customer SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] + @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Recomputes the customer's running balance as the sum of all twenty-six BalanceThis and
        /// BalanceLast columns. It stores the result in the current period's CurrBalanceThis
        /// column, replacing what was there.
        /// </summary>
        public static void UpdateCustCurrentBalance(string CustNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrMonth = AppSession.ThisPeriod;
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                string mstrPeriod = "CurrBalanceThis" + mstrMonth;
                double mAmt = 0;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        // The + signs inside SUM add up the columns of one row, and SUM then adds
                        // across the matching rows. If any single column is NULL, that row's total
                        // is NULL and SUM skips it; with no other row the result is NULL. An
                        // unknown customer number also gives one row holding NULL, because an
                        // aggregate without GROUP BY returns a row.
                        string query = "SELECT  SUM(BalanceThis01 + BalanceThis02 " +
                            "+ BalanceThis03 + BalanceThis04 + BalanceThis05 + BalanceThis06 + BalanceThis07" +
                            "+ BalanceThis08 + BalanceThis09 + BalanceThis10 + BalanceThis11 + BalanceThis12" +
                            "+ BalanceThis13 + BalanceLast01 + BalanceLast02 + BalanceLast03 + BalanceLast04 + BalanceLast05 " +
                            "+ BalanceLast06 + BalanceLast07 + BalanceLast08 + BalanceLast09 + BalanceLast10" +
                            "+ BalanceLast11 + BalanceLast12 + BalanceLast13) AS CurrBalance " +
                        "FROM Customer WHERE CustomerNumber = @CustNumber";

                        SqlCommand cmdatl = new SqlCommand(query, conn);
                        cmdatl.CommandType = CommandType.Text;
                        AddParameter(cmdatl, "@CustNumber", CustNumber);
                        SqlDataReader readeratl = cmdatl.ExecuteReader();
                        // The aggregate returns exactly one row, so this loop runs once.
                        while (readeratl.Read())
                        {
                            // A NULL total leaves mAmt at 0.
                            if (readeratl.GetValue(0) != System.DBNull.Value)
                            {
                                // GetDouble expects the sum as a SQL float. Another result type
                                // raises InvalidCastException, which leaves the method.
                                mAmt = readeratl.GetDouble(0);
                            }
                        }

                        // The reader is still open at this point. Closing and reopening the
                        // connection ends it, because without multiple active result sets one
                        // connection cannot run the UPDATE while a reader is open on it.
                        conn.Close();
                        conn.Open();

                        // The total replaces the stored value rather than adding to it, so running
                        // the method twice gives the same result. A NULL sum stores 0.
                        string query2 = "UPDATE Customer SET [" + mstrPeriod + "]  = @Amount WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdatl2 = new SqlCommand(query2, conn);
                        cmdatl2.CommandType = CommandType.Text;
                        AddParameter(cmdatl2, "@Amount", mAmt);
                        AddParameter(cmdatl2, "@CustNumber", CustNumber);
                        cmdatl2.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Returns the customer's value in the column named by SelectedField, used as given apart
        /// from escaping. With no matching customer the loop never runs and 0 comes back.
        /// </summary>
        public static double GetAgeingPeriodAmount(string CustNumber, string SelectedField)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT [" + EscapeName(SelectedField) + "] FROM Customer WHERE CustomerNumber = @CustNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CustNumber", CustNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    // The value is turned into text and parsed back with the current culture's
                    // settings, so numeric and numeric-text columns both work. If several rows
                    // match, the last one read wins.
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Runs the same column read as GetAgeingPeriodAmount against the Customer table. Only
        /// SelectedField decides which column is returned.
        /// </summary>
        public static double GetCustBalancePeriod(string CustNumber, string SelectedField)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    // SelectedField is escaped and bracketed, so a name with spaces or a ] still
                    // names a single column. A name that matches no column fails with a
                    // SqlException, which is rethrown below.
                    string query = "SELECT [" + EscapeName(SelectedField) + "] FROM Customer WHERE CustomerNumber = @CustNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CustNumber", CustNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }


            return mvalue;
        }

        /// <summary>
        /// Moves the customer's CreditBalance by Amount in the direction given by AddOrMinus. The
        /// column is fixed, so no period is involved.
        /// </summary>
        public static void UpdateCustCreditLimit(string CustNumber, double Amount, string AddOrMinus)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // If CreditBalance is NULL, the arithmetic yields NULL and the column
                        // stays NULL. An unrecognised AddOrMinus leaves the statement without an
                        // operator, so it fails and nothing changes.
                        string query = "UPDATE Customer SET CreditBalance  =  (CreditBalance " + SqlOperator(AddOrMinus) + " @Amount) WHERE  CustomerNumber = @CustNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@CustNumber", CustNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }

        }

        /// <summary>
        /// Sets, rather than adds to, the Balance of the Journal row with the given key. An unknown
        /// key changes nothing and raises no error.
        /// </summary>
        public static void UpdateCustomerJournalBalance(int JournalKey, double Balance)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update Journal SET Balance = @Balance WHERE JournalKey = @JournalKey";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@Balance", Balance);
                        AddParameter(cmdupdat, "@JournalKey", JournalKey);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Performs the same key-based overwrite of Balance as UpdateCustomerJournalBalance, but on
        /// the JournalLegal table.
        /// </summary>
        public static void UpdateCustomerLegalJournalBalance(int JournalKey, double Balance)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update JournalLegal SET Balance = @Balance WHERE JournalKey = @JournalKey";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@Balance", Balance);
                        AddParameter(cmdupdat, "@JournalKey", JournalKey);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// The PaymentDate is the server's current time, not the PaymentDate passed in.
        /// </summary>
        public static void InsertPaymentLegal(string InvoiceNumber, DateTime PaymentDate, string CustomerNumber,
        string CustomerName, string CustomerAccount, string JobNumber, string User, double AmountDue, double Cash,
        double Cheque, double CreditCard, double Voucher, double BankTransfer, double Change, string ReceiptNumber,
        int CashedUp, string Payment_Type, double Account, string TillNo, string CashDrawer, string VoucherNumber)
        {
            // Inserts one row into the Payment table. Column names that contain spaces or match a
            // keyword, such as [User], [Receipt Number] and [Payment Type], are bracketed.
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    // Each tender amount (Cash, Cheque, CreditCard, Voucher, BankTransfer) and
                    // Change is stored as given. This statement does not relate them to AmountDue.
                    string SQL = "INSERT INTO Payment (InvoiceNumber, PaymentDate, CustomerNumber, CustomerName, CustomerAccount, JobNumber, [User], " +
                                    "AmountDue, Cash, Cheque, CreditCard, Voucher, BankTransfer, Change, [Receipt Number], [Cashed Up], " +
                                    "[Payment Type], Account, TillNo, CashDrawer, VoucherNumber) " +
                                    "VALUES (@InvoiceNumber" +
                                            ",GETDATE(),@CustomerNumber" +
                                            ",@CustomerName" +
                                            ",@CustomerAccount,@JobNumber" +
                                            ",@User" +
                                            ",@AmountDue" +
                                            ",@Cash" +
                                            ",@Cheque" +
                                            ",@CreditCard" +
                                            ",@Voucher" +
                                            ",@BankTransfer" +
                                            ",@Change" +
                                            ",@ReceiptNumber" +
                                            ",@CashedUp" +
                                            ",@Payment_Type" +
                                            ",@Account" +
                                            ",@TillNo" +
                                            ",@CashDrawer," +
                                            "@VoucherNumber" +
                                            ")";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@InvoiceNumber", InvoiceNumber);
                    AddParameter(cmd, "@CustomerNumber", CustomerNumber);
                    AddParameter(cmd, "@CustomerName", CustomerName);
                    AddParameter(cmd, "@CustomerAccount", CustomerAccount);
                    AddParameter(cmd, "@JobNumber", JobNumber);
                    AddParameter(cmd, "@User", User);
                    AddParameter(cmd, "@AmountDue", AmountDue);
                    AddParameter(cmd, "@Cash", Cash);
                    AddParameter(cmd, "@Cheque", Cheque);
                    AddParameter(cmd, "@CreditCard", CreditCard);
                    AddParameter(cmd, "@Voucher", Voucher);
                    AddParameter(cmd, "@BankTransfer", BankTransfer);
                    AddParameter(cmd, "@Change", Change);
                    AddParameter(cmd, "@ReceiptNumber", ReceiptNumber);
                    // CashedUp is an int and is bound as a SQL int. Null text arguments such as
                    // TillNo or VoucherNumber are stored as empty strings.
                    AddParameter(cmd, "@CashedUp", CashedUp);
                    AddParameter(cmd, "@Payment_Type", Payment_Type);
                    AddParameter(cmd, "@Account", Account);
                    AddParameter(cmd, "@TillNo", TillNo);
                    AddParameter(cmd, "@CashDrawer", CashDrawer);
                    AddParameter(cmd, "@VoucherNumber", VoucherNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Writes a journal line to JournalLegal, with the same shape as InsertJournal but without
        /// IntAmount. As there, JournalDate comes from GETDATE() and PaymentDate is unused, but
        /// here a SqlException is swallowed.
        /// </summary>
        public static void InsertJournalLegal(string CustomerNumber, DateTime PaymentDate, string JournalDesc, string Reference, double Amount,
        string RefInv, string Reason)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO JournalLegal  (Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason) "
                                + "VALUES (@CustomerNumber"
                                + ",GETDATE(),@JournalDesc"
                                + "," + "@Reference"
                                + ",@Amount,@RefInv"
                                + ",@Reason" + ")";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@CustomerNumber", CustomerNumber);
                    AddParameter(cmd, "@JournalDesc", JournalDesc);
                    AddParameter(cmd, "@Reference", Reference);
                    AddParameter(cmd, "@Amount", Amount);
                    AddParameter(cmd, "@RefInv", RefInv);
                    AddParameter(cmd, "@Reason", Reason);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /* END CLIENT FUNCTIONS */


        /* SUPPLIER FUNCTIONS */
        public static void InsertAccPayableImpCost(string SuppNumber, string PONumber, DateTime PODate, string GRVNumber, DateTime GRVDate,
        string SupInvNo, DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal, DateTime InvDueDate, DateTime DiscountDate)
        {
            // Adds an AccountsPayable row for an import cost invoice, flagged with IsImportCost 1.
            // The invoice total is bound once and written to both SupInvTotal and Balance, so the
            // new row starts with its whole amount outstanding.
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    // Each date parameter arrives as datetime2 from AddParameter, and CONVERT
                    // narrows it to DATETIME. A date earlier than DATETIME can hold, such as
                    // DateTime.MinValue, makes the conversion fail with a SqlException, and no row
                    // is added.
                    string SQL = "INSERT INTO AccountsPayable "
                                + "(SupplierNumber,PONumber,PODate,GRVNumber,GRVDate,"
                                + "SupInvNo,SupInvDate,SupInvExl,SupInvVat,SupInvTotal,"
                                + "Balance,InvDueDate,DiscountDueDate, IsImportCost) "
                                + "VALUES (@SuppNumber,"
                                + "@PONumber,"
                                + "CONVERT(DATETIME,@PODate,103),"
                                + "@GRVNumber," + "CONVERT(DATETIME,@GRVDate,103),"
                                + "@SupInvNo,"
                                + "CONVERT(DATETIME,@SupInvDate,103),@SupInvExl,"
                                + "@SupInvVAT,@SupInvTotal,@SupInvTotal," + "CONVERT(DATETIME,@InvDueDate,103)," + "CONVERT(DATETIME,@DiscountDate,103),1)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@SuppNumber", SuppNumber);
                    AddParameter(cmd, "@PONumber", PONumber);
                    AddParameter(cmd, "@PODate", PODate);
                    AddParameter(cmd, "@GRVNumber", GRVNumber);
                    AddParameter(cmd, "@GRVDate", GRVDate);
                    AddParameter(cmd, "@SupInvNo", SupInvNo);
                    AddParameter(cmd, "@SupInvDate", SupInvDate);
                    AddParameter(cmd, "@SupInvExl", SupInvExl);
                    AddParameter(cmd, "@SupInvVAT", SupInvVAT);
                    AddParameter(cmd, "@SupInvTotal", SupInvTotal);
                    AddParameter(cmd, "@InvDueDate", InvDueDate);
                    AddParameter(cmd, "@DiscountDate", DiscountDate);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Records an adjustment as a new AccountsPayable row already marked PaidInFull. Ref is
        /// written to PONumber, GRVNumber and SupInvNo alike, and every date column takes
        /// GETDATE(). The invoice amounts and Balance are 0, and only OtherDebit and OtherCredit
        /// carry figures.
        /// </summary>
        public static void InsertAccPayableJournalRecon(string SuppNumber, double OtherDebit, double OtherCredit, string Ref)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    // Because Ref lands in both PONumber and GRVNumber, this row is found by the
                    // GRV-keyed and PO-keyed methods alike. GetAccPayableBalance(Ref), for
                    // instance, adds the row's OtherDebit minus OtherCredit into its sum.
                    string SQL = "INSERT INTO AccountsPayable "
                                + "(SupplierNumber,PONumber,PODate,GRVNumber,GRVDate,"
                                + "SupInvNo,SupInvDate,SupInvExl,SupInvVat,SupInvTotal,"
                                + "Balance,InvDueDate,DiscountDueDate, OtherDebit, OtherCredit,PaidInFull) "
                                + "VALUES (@SuppNumber,"
                                + "@Ref,"
                                + "GETDATE(),"
                                + "@Ref,"
                                + "GETDATE(),"
                                + "@Ref,"
                                + "GETDATE(),0,"
                                + "0,0,0,"
                                + "GETDATE()," + "GETDATE(),@OtherDebit,@OtherCredit,1)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@SuppNumber", SuppNumber);
                    AddParameter(cmd, "@Ref", Ref);
                    AddParameter(cmd, "@OtherDebit", OtherDebit);
                    AddParameter(cmd, "@OtherCredit", OtherCredit);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds an AccountsPayable row keyed by purchase order, storing the local amounts and
        /// IntTotal, ExchRate and IntBalance as given. Nothing here is derived from ExchRate.
        /// GRVNumber is not written, so it takes the table's default or NULL.
        /// </summary>
        public static void InsertPOPOAccPayable(string SuppNumber, string PONumber, DateTime PODate,
        DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal, double Balance, bool IsInternational,
        double IntTotal, double ExchRate, double IntBalance)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO AccountsPayable " +
                                    "(SupplierNumber,PONumber,PODate,SupInvDate,SupInvExl,SupInvVAT,SupInvTotal,Balance,IsInternational,IntTotal,ExchRate,IntBalance) " +
                                    "VALUES (@SuppNumber, " +
                                    "@PONumber, " +
                                    "CONVERT(DATETIME,@PODate,103),CONVERT(DATETIME,@SupInvDate,103)," +
                                    "@SupInvExl," +
                                    "@SupInvVAT," +
                                    "@SupInvTotal," +
                                    "@Balance,@IsInternational,@IntTotal,@ExchRate, @IntBalance)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@SuppNumber", SuppNumber);
                    AddParameter(cmd, "@PONumber", PONumber);
                    AddParameter(cmd, "@PODate", PODate);
                    AddParameter(cmd, "@SupInvDate", SupInvDate);
                    AddParameter(cmd, "@SupInvExl", SupInvExl);
                    AddParameter(cmd, "@SupInvVAT", SupInvVAT);
                    AddParameter(cmd, "@SupInvTotal", SupInvTotal);
                    AddParameter(cmd, "@Balance", Balance);
                    // Convert.ToInt32 turns the bool into 1 or 0, so the column receives an int
                    // parameter.
                    AddParameter(cmd, "@IsInternational", Convert.ToInt32(IsInternational));
                    AddParameter(cmd, "@IntTotal", IntTotal);
                    AddParameter(cmd, "@ExchRate", ExchRate);
                    AddParameter(cmd, "@IntBalance", IntBalance);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Performs the same insert as InsertPOPOAccPayable but also writes GRVNumber. The row can
        /// then be found by the GRV-keyed methods as well as by PO number.
        /// </summary>
        public static void InsertPOPOAccPayableLocal(string SuppNumber, string PONumber, DateTime PODate,
       DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal, double Balance, bool IsInternational,
       double IntTotal, double ExchRate, double IntBalance, string GRVNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO AccountsPayable " +
                                    "(SupplierNumber,PONumber,PODate,SupInvDate,SupInvExl,SupInvVAT,SupInvTotal,Balance,IsInternational,IntTotal,ExchRate,IntBalance," +
                                    "GRVNumber) " +
                                    "VALUES (@SuppNumber, " +
                                    "@PONumber, " +
                                    "CONVERT(DATETIME,@PODate,103),CONVERT(DATETIME,@SupInvDate,103)," +
                                    "@SupInvExl," +
                                    "@SupInvVAT," +
                                    "@SupInvTotal," +
                                    "@Balance,@IsInternational,@IntTotal,@ExchRate, @IntBalance, " +
                                    "@GRVNumber)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@SuppNumber", SuppNumber);
                    AddParameter(cmd, "@PONumber", PONumber);
                    AddParameter(cmd, "@PODate", PODate);
                    AddParameter(cmd, "@SupInvDate", SupInvDate);
                    AddParameter(cmd, "@SupInvExl", SupInvExl);
                    AddParameter(cmd, "@SupInvVAT", SupInvVAT);
                    AddParameter(cmd, "@SupInvTotal", SupInvTotal);
                    AddParameter(cmd, "@Balance", Balance);
                    AddParameter(cmd, "@IsInternational", Convert.ToInt32(IsInternational));
                    AddParameter(cmd, "@IntTotal", IntTotal);
                    AddParameter(cmd, "@ExchRate", ExchRate);
                    AddParameter(cmd, "@IntBalance", IntBalance);
                    AddParameter(cmd, "@GRVNumber", GRVNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds SupInvTotal to OtherCredit on every AccountsPayable row with this PONumber, not
        /// just one. A reconciliation row whose Ref equals the PO number is raised as well.
        /// </summary>
        public static void UpdateAccPayableOtherCredit(string PONumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        // A NULL OtherCredit stays NULL after the addition. A PO number with no
                        // rows changes nothing and raises no error.
                        string query = "UPDATE AccountsPayable SET OtherCredit = OtherCredit + @SupInvTotal" +
                            " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds SupInvTotal to OtherCredit on every row whose GRVNumber matches, whatever its
        /// PONumber.
        /// </summary>
        public static void UpdateAccPayableOtherCreditGRV(string GRVNumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET OtherCredit = OtherCredit + @SupInvTotal" +
                            " " + " WHERE GRVNumber = @GRVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Runs exactly the same statement as UpdateAccPayableOtherCredit, matching on PONumber.
        /// </summary>
        public static void UpdateAccPayableOtherCreditGRVPO(string PONumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET OtherCredit = OtherCredit + @SupInvTotal" +
                            " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds SupInvTotal to OtherDebit only on rows where both GRVNumber and PONumber match. If
        /// either key differs, nothing changes.
        /// </summary>
        public static void UpdateAccPayableOtherDebit(string GRVNumber,string PONumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET OtherDebit = OtherDebit + @SupInvTotal" +
                            " " + " WHERE  GRVNumber = @GRVNumber AND PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds SupInvTotal to OtherDebit on every row with this PONumber, whatever its GRVNumber.
        /// </summary>
        public static void UpdateAccPayableOtherDebitPO(string PONumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET OtherDebit = OtherDebit + @SupInvTotal" +
                            " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Overwrites Balance with SupInvTotal on every row with this GRVNumber; it does not add.
        /// With two rows sharing the GRV, both end with the same Balance.
        /// </summary>
        public static void UpdateAccPayableBalance(string GRVNumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET Balance = @SupInvTotal" +
                            " " + " WHERE GRVNumber = @GRVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Performs the same overwrite of Balance, keyed on PONumber instead, so every row of the
        /// order gets the value.
        /// </summary>
        public static void UpdateAccPayableBalancePO(string PONumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET Balance = @SupInvTotal" +
                            " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Sets PaidInFull to 1 on every row with this PONumber. This method cannot clear the flag.
        /// </summary>
        public static void UpdateAccPayableCCVPaidInFull(string PONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET PaidInFull = 1" +
                            " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// The value passed as CCVNumber is compared with the GRVNumber column, and every matching
        /// row is set to PaidInFull 1.
        /// </summary>
        public static void UpdateAccPayableCCVPaidInFullGRVNum(string CCVNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET PaidInFull = 1" +
                            " " + " WHERE GRVNumber = @CCVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@CCVNumber", CCVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Replaces the supplier invoice number, dates and amounts on every row with this
        /// GRVNumber. Balance is not touched, so changing SupInvTotal here does not by itself
        /// change what is outstanding.
        /// </summary>
        public static void UpdateAccPayableGRV(string GRVNumber, string SupInvNo, DateTime SupInvDate,
    double SupInvExl, double SupInvVAT, double SupInvTotal, DateTime InvDueDate, DateTime DiscountDate)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        // The three dates are narrowed from datetime2 to DATETIME by CONVERT. One
                        // out-of-range date fails the whole statement, and none of the columns
                        // change.
                        string query = "UPDATE AccountsPayable SET SupInvNo = @SupInvNo, " +
                        "SupInvDate = CONVERT(DATETIME,@SupInvDate,103)," +
                        "SupInvExl = @SupInvExl," +
                        "SupInvVat = @SupInvVAT," +
                        "SupInvTotal = @SupInvTotal," +
                        "InvDueDate = CONVERT(DATETIME,@InvDueDate,103) ," +
                        "DiscountDueDate = CONVERT(DATETIME,@DiscountDate,103) WHERE GRVNumber = @GRVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvNo", SupInvNo);
                        AddParameter(cmdupdat, "@SupInvDate", SupInvDate);
                        AddParameter(cmdupdat, "@SupInvExl", SupInvExl);
                        AddParameter(cmdupdat, "@SupInvVAT", SupInvVAT);
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@InvDueDate", InvDueDate);
                        AddParameter(cmdupdat, "@DiscountDate", DiscountDate);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }

        }

        /// <summary>
        /// Overwrites the invoice amounts, Balance, IntTotal, ExchRate and IntBalance on every row
        /// with this PONumber. Invoice number and dates stay as they were.
        /// </summary>
        public static void UpdatePOPOAccPayable(string PONumber, double SupInvExl, double SupInvVAT, double SupInvTotal,
        double Balance, double IntTotal, double ExchRate, double IntBalance)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE AccountsPayable SET SupInvExl = @SupInvExl, " +
                        "SupInvVAT = @SupInvVAT," +
                        "SupInvTotal = @SupInvTotal," +
                        "Balance = @Balance, " +
                        "IntTotal = @IntTotal, " +
                        "ExchRate = @ExchRate, " +
                        "IntBalance = @IntBalance" +
                        " " + " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvExl", SupInvExl);
                        AddParameter(cmdupdat, "@SupInvVAT", SupInvVAT);
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@Balance", Balance);
                        AddParameter(cmdupdat, "@IntTotal", IntTotal);
                        AddParameter(cmdupdat, "@ExchRate", ExchRate);
                        AddParameter(cmdupdat, "@IntBalance", IntBalance);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Returns OtherCredit of the row with this GRVNumber, or 0 when none matches. With several
        /// matches the last row read wins, and since the query has no ORDER BY, which row that is
        /// is not fixed.
        /// </summary>
        public static double GetOtherCreditAccPayable(string GRVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT OtherCredit FROM AccountsPayable WHERE GRVNumber = @GRVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@GRVNumber", GRVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Performs the same read keyed on PONumber. No match gives 0, and with several matches the
        /// last row read wins.
        /// </summary>
        public static double GetOtherCreditAccPayablePO(string PONumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string query = "SELECT OtherCredit FROM AccountsPayable WHERE PONumber = @PONumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@PONumber", PONumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();

                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                    conn.Close();
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Unlike the single-column readers, this sums OtherDebit minus OtherCredit over every row
        /// with the GRVNumber. Rows of 100 and 30 and of 20 and 0 give 70 + 20 = 90. A row with
        /// NULL on either side adds nothing to the sum.
        /// </summary>
        public static double GetAccPayableBalance(string GRVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT SUM(OtherDebit - OtherCredit) AS Balance FROM AccountsPayable WHERE GRVNumber = @GRVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@GRVNumber", GRVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        // A NULL sum leaves mvalue at 0.
                        if (readeratl.GetValue(0) != System.DBNull.Value)
                        {
                            mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                        }
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Performs the same sum of OtherDebit minus OtherCredit, but the value passed as CCVNumber
        /// is matched against PONumber.
        /// </summary>
        public static double GetAccPayableBalanceCCV(string CCVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT SUM(OtherDebit - OtherCredit) AS Balance FROM AccountsPayable WHERE PONumber = @CCVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CCVNumber", CCVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        // A NULL sum leaves mvalue at 0.
                        if (readeratl.GetValue(0) != System.DBNull.Value)
                        {
                            mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                        }
                    }
                    conn.Close();
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Returns OtherDebit of the row whose PONumber equals CCVNumber. No match gives 0, and the
        /// last matching row wins.
        /// </summary>
        public static double GetAccPayableDebitCCV(string CCVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT OtherDebit  FROM AccountsPayable WHERE PONumber = @CCVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CCVNumber", CCVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Returns OtherCredit of the row whose PONumber equals CCVNumber, with the same rules for
        /// no match and several matches.
        /// </summary>
        public static double GetAccPayableCreditCCV(string CCVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT OtherCredit  FROM AccountsPayable WHERE PONumber = @CCVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CCVNumber", CCVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Returns OtherDebit of the row whose GRVNumber equals CCVNumber. No match gives 0, and
        /// the last matching row wins.
        /// </summary>
        public static double GetAccPayableDebitCCVGRV(string CCVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT OtherDebit  FROM AccountsPayable WHERE GRVNumber = @CCVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CCVNumber", CCVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Returns OtherCredit of the row whose GRVNumber equals CCVNumber, with the same rules for
        /// no match and several matches.
        /// </summary>
        public static double GetAccPayableCreditCCVGRV(string CCVNumber)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT OtherCredit  FROM AccountsPayable WHERE GRVNumber = @CCVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@CCVNumber", CCVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }

            return mvalue;
        }

        /// <summary>
        /// Deletes every AccountsPayable row with this GRVNumber, including a reconciliation row
        /// whose Ref equals it. SupplierJournal rows are left alone; in this class only
        /// DeleteSupplierJournal removes those.
        /// </summary>
        public static void DeleteAccPayable(string GRVNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "DELETE FROM AccountsPayable WHERE GRVNumber = @GRVNumber";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@GRVNumber", GRVNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Returns SupInvDate of the row with this GRVNumber. The result starts as DateTime.Now, so
        /// no match, or a swallowed SqlException, gives the current time. The stored value is
        /// formatted as text and parsed back with the current culture.
        /// </summary>
        public static DateTime GetSuppInvDateAccPayable(string GRVNumber)
        {
            DateTime mreturn = DateTime.Now;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT SupInvDate FROM AccountsPayable WHERE GRVNumber = @GRVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@GRVNumber", GRVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mreturn = Convert.ToDateTime(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Returns SupInvNo for the GRVNumber, or "None" when no row matches or a SqlException is
        /// swallowed. A matching row holding NULL returns an empty string, not "None", because
        /// DBNull's ToString is empty.
        /// </summary>
        public static string GetSupInvNoAccPayableGRV(string GRVNumber)
        {
            string mreturn = "None";

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT SupInvNo FROM AccountsPayable WHERE GRVNumber = @GRVNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@GRVNumber", GRVNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        mreturn = readeratl.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Performs the same lookup keyed on PONumber, with the same "None" default and the same
        /// empty string for a NULL invoice number.
        /// </summary>
        public static string GetSupInvNoAccPayablePO(string PONumber)
        {
            string mreturn = "None";

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT SupInvNo FROM AccountsPayable WHERE PONumber = @PONumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@PONumber", PONumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        mreturn = readeratl.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Removes every SupplierJournal row whose Reference equals the value. A null Reference is
        /// bound as '' and removes rows with an empty Reference.
        /// </summary>
        public static void DeleteSupplierJournal(string Reference)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "DELETE FROM SupplierJournal WHERE Reference = @Reference";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@Reference", Reference);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds a SupplierJournal line. Both JournalDate and InvDate take the server's GETDATE(),
        /// so this method stores no invoice date from the caller. Journaltype is stored as given.
        /// </summary>
        public static void InsertSupplierJournalEntry(string SupplierNumber, string JournalDesc, string Reference, double Amount,
    string RefInv, string Reason, string Journaltype)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();

                    string SQL = "INSERT INTO SupplierJournal " +
                        "(Supplier, JournalDate, JournalDesc, Reference, Amount, RefInv, InvDate, Reason, JournalType ) " +
                        "VALUES (@SupplierNumber" +
                                ",GETDATE() ,@JournalDesc" +
                                ",@Reference" +
                                ",@Amount" +
                                ",@RefInv" +
                                ",GETDATE(),@Reason, " +
                                "@Journaltype)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@SupplierNumber", SupplierNumber);
                    AddParameter(cmd, "@JournalDesc", JournalDesc);
                    AddParameter(cmd, "@Reference", Reference);
                    AddParameter(cmd, "@Amount", Amount);
                    AddParameter(cmd, "@RefInv", RefInv);
                    AddParameter(cmd, "@Reason", Reason);
                    AddParameter(cmd, "@Journaltype", Journaltype);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Overwrites Amount on every SupplierJournal row whose Reference equals the GRV number.
        /// </summary>
        public static void UpdateSupplierJournalAmount(string GRVNumber, double SupInvTotal)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update SupplierJournal SET Amount = @SupInvTotal WHERE Reference = @GRVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@SupInvTotal", SupInvTotal);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Sets the AccBalance column, not a column called Balance, on the SupplierJournal row with
        /// this key. An unknown key changes nothing.
        /// </summary>
        public static void UpdateSupplierJournalBalance(int JournalKey, double Balance)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update SupplierJournal SET AccBalance = @Balance WHERE JournalKey = @JournalKey";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@Balance", Balance);
                        AddParameter(cmdupdat, "@JournalKey", JournalKey);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Moves the supplier's balance for the current period, AppSession.ThisPeriod padded to two
        /// digits, by Amount in the direction given.
        /// </summary>
        public static void UpdateSuppBalance(string SuppNumber, double Amount, string AddOrMinus)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrMonth = AppSession.ThisPeriod;
                // A single-digit period gets a leading zero, as in the customer methods, so "9"
                // selects BalanceThis09.
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                string mstrPeriod = "BalanceThis" + mstrMonth;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Uses the same statement shape as UpdateCustBalance, against Supplier and
                        // keyed by SupplierNumber. A NULL column stays NULL, and an unknown
                        // supplier changes no row.
                        string query = "UPDATE Supplier SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds Amount to two columns in one statement: SalesLast and BalanceLast with the same
        /// suffix. Period is not padded. Being one UPDATE, both columns change together, or on
        /// error neither does.
        /// </summary>
        public static void UpdateSuppPurchPriorY(string SuppNumber, double Amount, string Period)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mSalesPeriod = "SalesLast" + EscapeName(Period);
                string mBalancePeriod = "BalanceLast" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // Both columns take the same @Amount. With Period "05" and Amount 200,
                        // SalesLast05 and BalanceLast05 each grow by 200, and a negative Amount
                        // lowers both.
                        string query = "UPDATE Supplier SET [" + mSalesPeriod + "]  = ([" + mSalesPeriod + "] + @Amount),[" + mBalancePeriod + "]  = ([" + mBalancePeriod + "] + @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Does the same as UpdateSuppPurchPriorY, applied to the SalesThis and BalanceThis columns
        /// with the given suffix.
        /// </summary>
        public static void UpdateSuppPurchThisY(string SuppNumber, double Amount, string Period)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mSalesPeriod = "SalesThis" + EscapeName(Period);
                string mBalancePeriod = "BalanceThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mSalesPeriod + "]  = ([" + mSalesPeriod + "] + @Amount),[" + mBalancePeriod + "]  = ([" + mBalancePeriod + "] + @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds Amount to the BalanceLast column named by Period alone. The sign is fixed as +, so
        /// only a negative Amount lowers it.
        /// </summary>
        public static void UpdateSuppBalancePriorY(string SuppNumber, double Amount, string Period)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mBalancePeriod = "BalanceLast" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mBalancePeriod + "]  = ([" + mBalancePeriod + "] + @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds Amount to the BalanceThis column named by Period alone, with the same fixed + sign.
        /// </summary>
        public static void UpdateSuppBalanceThisY(string SuppNumber, double Amount, string Period)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mBalancePeriod = "BalanceThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mBalancePeriod + "]  = ([" + mBalancePeriod + "] + @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Supplier form of UpdateCustBalancePeriod. The BalanceThis column named by the unpadded
        /// Period moves by Amount in the direction given by AddOrMinus.
        /// </summary>
        public static void UpdateSuppBalancePeriod(string SuppNumber, double Amount, string AddOrMinus, string Period)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrPeriod = "BalanceThis" + EscapeName(Period);

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }

        }

        /// <summary>
        /// Moves the supplier's Ageing column named by the unpadded Period by Amount in the
        /// direction given by AddOrMinus. An unrecognised sign makes the statement fail, and
        /// nothing changes.
        /// </summary>
        public static void UpdateSuppAgeingPeriod(string SuppNumber, double Amount, string AddOrMinus, string Period)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrPeriod = "Ageing" + EscapeName(Period);
                
                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] " + SqlOperator(AddOrMinus) + " @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Supplier counterpart of UpdateCustBalanceOldest. It walks only BalanceThis columns and
        /// handles a negative balance differently.
        /// </summary>
        public static void UpdateSuppBalanceOldest(string SuppNumber, double Amount, string AddOrMinus)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                int periodCounter = 1;
                string iperiods = "";
                string mPeriod = "";
                double Balance = 0;
                double Due = 0;
                double Age = 0;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {

                        Due = Amount;
                        // The counter stops at 12, so BalanceThis01 to BalanceThis12 are visited.
                        // Neither BalanceThis13 nor any BalanceLast column is touched.
                        for (periodCounter = 1; periodCounter < 13; periodCounter++)
                        {
                            Due = Due - Age;
                            Age = 0;
                            if (Due > 0)
                            {
                                iperiods = periodCounter.ToString();
                                if (iperiods.Length<2)
                                {
                                    iperiods = "0" + iperiods;
                                }
                                mPeriod = "BalanceThis" + iperiods;
                                // As in the customer walk, one connection is reopened on each
                                // pass, and closing it ends that pass's reader.
                                conn.Open();
                                string queryatl = "SELECT " + mPeriod + " FROM Supplier WHERE SupplierNumber = @SuppNumber";
                                SqlCommand cmdatl = new SqlCommand(queryatl, conn);
                                cmdatl.CommandType = CommandType.Text;
                                AddParameter(cmdatl, "@SuppNumber", SuppNumber);
                                SqlDataReader readeratl = cmdatl.ExecuteReader();
                                while (readeratl.Read())
                                {
                                    //this one throws the error when its null!!
                                    Balance = readeratl.GetDouble(0);
                                }
                                conn.Close();

                                // Only a zero balance is skipped; a negative one is not. Due <=
                                // Balance is false, so Age takes the negative balance, and at the
                                // next pass Due grows: Due 50 against a balance of -20 gives Age
                                // -20 and a next Due of 70.
                                if (Balance == 0)
                                {
                                }
                                else
                                {
                                    if (Due <= Balance)
                                    {
                                        Age = Due;
                                    }
                                    else
                                    {
                                        Age = Balance;
                                    }

                                    using (SqlConnection conn2 = new SqlConnection(strConnString))
                                    {
                                        conn2.Open();
                                        // The sign comes from AddOrMinus, while the share is
                                        // worked out as for a reduction. With "+", each visited
                                        // column grows by up to its own balance.
                                        string query2 = "UPDATE Supplier SET [" + mPeriod + "]  = [" + mPeriod + "] " + SqlOperator(AddOrMinus) + " @Age WHERE  SupplierNumber = @SuppNumber";
                                        SqlCommand cmdupdatl = new SqlCommand(query2, conn2);
                                        cmdupdatl.CommandType = CommandType.Text;
                                        AddParameter(cmdupdatl, "@Age", Age);
                                        AddParameter(cmdupdatl, "@SuppNumber", SuppNumber);
                                        cmdupdatl.ExecuteNonQuery();
                                        conn2.Close();
                                    }

                                }
                            }
                        }
                    }
                }
                catch (SqlException )
                {
                }

            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds Amount to the SalesThis column of the Supplier table for the current period,
        /// padding ThisPeriod to two digits first.
        /// </summary>
        public static void UpdateSuppPurchases(string SuppNumber, double Amount)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                string mstrMonth = AppSession.ThisPeriod;
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                string mstrPeriod = "SalesThis" + mstrMonth;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE Supplier SET [" + mstrPeriod + "]  = ([" + mstrPeriod + "] + @Amount) WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdupdrc = new SqlCommand(query, conn);
                        cmdupdrc.CommandType = CommandType.Text;
                        AddParameter(cmdupdrc, "@Amount", Amount);
                        AddParameter(cmdupdrc, "@SuppNumber", SuppNumber);
                        cmdupdrc.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Supplier form of UpdateCustCurrentBalance. It sums the twenty-six BalanceThis and
        /// BalanceLast columns and writes the total to the current period's CurrBalanceThis column.
        /// </summary>
        public static void UpdateSuppCurrentBalance(string SuppNumber) 
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                string mstrMonth = AppSession.ThisPeriod;
                if (mstrMonth.Length < 2)
                {
                    mstrMonth = "0" + mstrMonth;
                }

                string mstrPeriod = "CurrBalanceThis" + mstrMonth;
                double mAmt = 0;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        // As in the customer version, one NULL column makes the row's total NULL.
                        // An unknown supplier still yields one row holding NULL, which leaves the
                        // amount at 0.
                        string query = "SELECT  SUM(BalanceThis01 + BalanceThis02 " +
                            "+ BalanceThis03 + BalanceThis04 + BalanceThis05 + BalanceThis06 + BalanceThis07" +
                            "+ BalanceThis08 + BalanceThis09 + BalanceThis10 + BalanceThis11 + BalanceThis12" +
                            "+ BalanceThis13 + BalanceLast01 + BalanceLast02 + BalanceLast03 + BalanceLast04 + BalanceLast05 " +
                            "+ BalanceLast06 + BalanceLast07 + BalanceLast08 + BalanceLast09 + BalanceLast10" +
                            "+ BalanceLast11 + BalanceLast12 + BalanceLast13) AS CurrBalance " +
                        "FROM Supplier WHERE SupplierNumber = @SuppNumber";

                        SqlCommand cmdatl = new SqlCommand(query, conn);
                        cmdatl.CommandType = CommandType.Text;
                        AddParameter(cmdatl, "@SuppNumber", SuppNumber);
                        SqlDataReader readeratl = cmdatl.ExecuteReader();
                        while (readeratl.Read())
                        {
                            if (readeratl.GetValue(0) != System.DBNull.Value)
                            {
                                mAmt = readeratl.GetDouble(0);
                            }
                        }

                        // The connection is closed and reopened so the reader is ended before the
                        // UPDATE runs on the same connection.
                        conn.Close();
                        conn.Open();

                        // The total replaces the old value. A NULL sum stores 0, and an unknown
                        // supplier changes no row.
                        string query2 = "UPDATE Supplier SET [" + mstrPeriod + "]  = @Amount WHERE  SupplierNumber = @SuppNumber";

                        SqlCommand cmdatl2 = new SqlCommand(query2, conn);
                        cmdatl2.CommandType = CommandType.Text;
                        AddParameter(cmdatl2, "@Amount", mAmt);
                        AddParameter(cmdatl2, "@SuppNumber", SuppNumber);
                        cmdatl2.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Returns the supplier's value in the column named by SelectedField after escaping. No
        /// match gives 0, and a SqlException is rethrown.
        /// </summary>
        public static double GetSuppAgeingPeriodAmount(string SuppNumber, string SelectedField)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT [" + EscapeName(SelectedField) + "] FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@SuppNumber", SuppNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
                throw;
            }


            return mvalue;
        }

        /// <summary>
        /// Runs the same column read as GetSuppAgeingPeriodAmount on the Supplier table. Only
        /// SelectedField decides which column comes back.
        /// </summary>
        public static double GetSuppBalancePeriod(string SuppNumber, string SelectedField)
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT [" + EscapeName(SelectedField) + "] FROM Supplier WHERE SupplierNumber = @SuppNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@SuppNumber", SuppNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            { throw; }

            return mvalue;
        }

        /// <summary>
        /// Records a payment on the AccountsPayable row matching all four keys. AmountPaid grows by
        /// ThisPayment, while Balance is overwritten with NewBalance as the caller works it out.
        /// The statement does not relate the two. The Cheque, Cash and EFT flags and PaidInFull are
        /// stored as given.
        /// </summary>
        public static void UpdateAccPayablePaymentsLocal(DateTime DatePaid, string PaymentRef, double ThisPayment, int PaidInFull, int Cheque,
        int Cash, int EFT, double NewBalance, string GRVNumber, string PONumber, string SupInvNo, string SupplierNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        // If any one of the four keys differs, no row matches and nothing changes,
                        // with no error. For instance, a stored NULL SupInvNo does not match the
                        // empty string a null argument becomes. A NULL AmountPaid stays NULL after
                        // the addition.
                        string query = "UPDATE AccountsPayable SET DatePaid = " +
                            "CONVERT(DATETIME,@DatePaid,103),"
                        + "PaymentRef = @PaymentRef," +
                        "AmountPaid = AmountPaid + @ThisPayment" +
                        "," + "PaidInFull = @PaidInFull" +
                        "," + "Cheque = @Cheque" +
                        ",EFT = @EFT , Cash = @Cash" +
                        ",Balance = @NewBalance" +
                        " WHERE PONumber = @PONumber" +
                        " AND GRVNumber = @GRVNumber" +
                        " AND SupInvNo = @SupInvNo" +
                        " AND SupplierNumber = @SupplierNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        // DatePaid is narrowed to DATETIME by CONVERT. A date outside that type's
                        // range fails the statement, and the failure is swallowed.
                        AddParameter(cmdupdat, "@DatePaid", DatePaid);
                        AddParameter(cmdupdat, "@PaymentRef", PaymentRef);
                        AddParameter(cmdupdat, "@ThisPayment", ThisPayment);
                        AddParameter(cmdupdat, "@PaidInFull", PaidInFull);
                        AddParameter(cmdupdat, "@Cheque", Cheque);
                        AddParameter(cmdupdat, "@EFT", EFT);
                        AddParameter(cmdupdat, "@Cash", Cash);
                        AddParameter(cmdupdat, "@NewBalance", NewBalance);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        AddParameter(cmdupdat, "@SupInvNo", SupInvNo);
                        AddParameter(cmdupdat, "@SupplierNumber", SupplierNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Variant keyed on PONumber only. Every row with this PO number gets the same payment
        /// fields, and each row's AmountPaid grows by the full ThisPayment.
        /// </summary>
        public static void UpdateAccPayablePaymentsInt(DateTime DatePaid, string PaymentRef, double ThisPayment, int PaidInFull, int Cheque,
        int Cash, int EFT, double NewBalance, string PONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();

                        string query = "UPDATE AccountsPayable SET DatePaid = " +
                            "CONVERT(DATETIME,@DatePaid,103),"
                        + "PaymentRef = @PaymentRef," +
                        "AmountPaid = AmountPaid + @ThisPayment" +
                        "," + "PaidInFull = @PaidInFull" +
                        "," + "Cheque = @Cheque" +
                        ",EFT = @EFT , Cash = @Cash" +
                        ",Balance = @NewBalance" +
                        " WHERE PONumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@DatePaid", DatePaid);
                        AddParameter(cmdupdat, "@PaymentRef", PaymentRef);
                        AddParameter(cmdupdat, "@ThisPayment", ThisPayment);
                        AddParameter(cmdupdat, "@PaidInFull", PaidInFull);
                        AddParameter(cmdupdat, "@Cheque", Cheque);
                        AddParameter(cmdupdat, "@EFT", EFT);
                        AddParameter(cmdupdat, "@Cash", Cash);
                        AddParameter(cmdupdat, "@NewBalance", NewBalance);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Sets PaidInFull on SupplierJournal rows whose Reference equals the GRV number. The flag
        /// comes from the argument, so passing 0 clears it.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullGRV(string GRVNumber, int PaidInFull)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update SupplierJournal SET PaidInFull = @PaidInFull WHERE Reference = @GRVNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@PaidInFull", PaidInFull);
                        AddParameter(cmdupdat, "@GRVNumber", GRVNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Does the same as the GRV version but compares Reference with the PO number, so a journal
        /// line is found by whichever key it was written with.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullPO(string PONumber, int PaidInFull)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update SupplierJournal SET PaidInFull = @PaidInFull WHERE Reference = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@PaidInFull", PaidInFull);
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Sets Closed to 1 on the OrderHeader row whose OrderNumber equals PONumber. Not finding a
        /// row is not an error.
        /// </summary>
        public static void UpdateOrderClosed(string PONumber)
        {

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "Update OrderHeader SET Closed = 1 WHERE OrderNumber = @PONumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@PONumber", PONumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                    throw;
                }
            }
            catch (SqlException )
            {
                // The inner rethrow is caught here and thrown again, so the caller gets the
                // original SqlException.
                throw;
            }
        }

        /// <summary>
        /// Inserts one CashDisb header row. DisbDate is narrowed to DATETIME by CONVERT, so a date
        /// outside that range fails and the failure is swallowed.
        /// </summary>
        public static void InsertCashDisb(string DisbursementNo, string PaymentNumber, string SupplierNumber, double DisbAmount, DateTime DisbDate)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO CashDisb " +
                              "(DisbursementNo, PaymentNumber, SupplierNumber,DisbAmount, DisbDate) " +
                              "VALUES (@DisbursementNo," +
                              "@PaymentNumber," +
                              "@SupplierNumber," +
                              "@DisbAmount," +
                              "CONVERT(DATETIME,@DisbDate,103))";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DisbursementNo", DisbursementNo);
                    AddParameter(cmd, "@PaymentNumber", PaymentNumber);
                    AddParameter(cmd, "@SupplierNumber", SupplierNumber);
                    AddParameter(cmd, "@DisbAmount", DisbAmount);
                    AddParameter(cmd, "@DisbDate", DisbDate);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Adds a CashDisbPays line linking a disbursement to a supplier invoice number. DisbAmount
        /// is written to the RemitAmount column.
        /// </summary>
        public static void InsertCashDisbPaysLocal(string DisbursementNo, string SupInvNo, double DisbAmount)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO CashDisbPays " +
                                "(DisbursementNo, SupInvNo, RemitAmount) " +
                                "VALUES (@DisbursementNo," +
                                "@SupInvNo," +
                                "@DisbAmount)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DisbursementNo", DisbursementNo);
                    AddParameter(cmd, "@SupInvNo", SupInvNo);
                    AddParameter(cmd, "@DisbAmount", DisbAmount);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Writes to the same CashDisbPays columns but stores PONumber in SupInvNo. Lines of both
        /// kinds share that column.
        /// </summary>
        public static void InsertCashDisbPaysInt(string DisbursementNo, string PONumber, double DisbAmount)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO CashDisbPays " +
                                "(DisbursementNo, SupInvNo, RemitAmount) " +
                                "VALUES (@DisbursementNo," +
                                "@PONumber," +
                                "@DisbAmount)";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DisbursementNo", DisbursementNo);
                    AddParameter(cmd, "@PONumber", PONumber);
                    AddParameter(cmd, "@DisbAmount", DisbAmount);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }
        #endregion FINANCIALS

        /// <summary>
        /// Reads InterestRate from Parameters with no WHERE clause. If the table has several rows,
        /// the last one read wins. An empty table or a swallowed SqlException gives 0, and a NULL
        /// rate throws FormatException, which leaves the method.
        /// </summary>
        public static double GetInterest()
        {
            double mvalue = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT InterestRate FROM Parameters";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDouble(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
            }

            return mvalue;
        }

        /// <summary>
        /// Reads PerStartThis01 from Parameters. It returns DateTime.Now when no row exists or a
        /// SqlException is swallowed. GetSupplierAgeingPeriod counts invoice months from this date.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodThis()
        {
            DateTime mvalue = DateTime.Now;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT PerStartThis01 FROM Parameters";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDateTime(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return mvalue;
        }

        /// <summary>
        /// Reads PerStartLast01 from Parameters, with the same DateTime.Now default and the same
        /// last-row-wins rule.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodLast()
        {
            DateTime mvalue = DateTime.Now;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT PerStartLast01 FROM Parameters";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mvalue = Convert.ToDateTime(readeratl.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException )
            {
            }

            return mvalue;
        }

        /// <summary>
        /// Runs the same INSERT INTO CashDisb, with the same parameters, as InsertCashDisb.
        /// </summary>
        public static void MonthEnd(string DisbursementNo, string PaymentNumber, string SupplierNumber, double DisbAmount, DateTime DisbDate)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO CashDisb " +
                              "(DisbursementNo, PaymentNumber, SupplierNumber,DisbAmount, DisbDate) " +
                              "VALUES (@DisbursementNo," +
                              "@PaymentNumber," +
                              "@SupplierNumber," +
                              "@DisbAmount," +
                              "CONVERT(DATETIME,@DisbDate,103))";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DisbursementNo", DisbursementNo);
                    AddParameter(cmd, "@PaymentNumber", PaymentNumber);
                    AddParameter(cmd, "@SupplierNumber", SupplierNumber);
                    AddParameter(cmd, "@DisbAmount", DisbAmount);
                    AddParameter(cmd, "@DisbDate", DisbDate);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Also runs the same INSERT INTO CashDisb as InsertCashDisb, with identical binding and
        /// error handling.
        /// </summary>
        public static void YearEnd(string DisbursementNo, string PaymentNumber, string SupplierNumber, double DisbAmount, DateTime DisbDate)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string SQL = "INSERT INTO CashDisb " +
                              "(DisbursementNo, PaymentNumber, SupplierNumber,DisbAmount, DisbDate) " +
                              "VALUES (@DisbursementNo," +
                              "@PaymentNumber," +
                              "@SupplierNumber," +
                              "@DisbAmount," +
                              "CONVERT(DATETIME,@DisbDate,103))";

                    SqlCommand cmd = new SqlCommand(SQL, conn);
                    cmd.CommandType = CommandType.Text;
                    AddParameter(cmd, "@DisbursementNo", DisbursementNo);
                    AddParameter(cmd, "@PaymentNumber", PaymentNumber);
                    AddParameter(cmd, "@SupplierNumber", SupplierNumber);
                    AddParameter(cmd, "@DisbAmount", DisbAmount);
                    AddParameter(cmd, "@DisbDate", DisbDate);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }
        }

        /// <summary>
        /// Reads StatementDay from Parameters, defaulting to 1. It caps the value at the day number
        /// of the date General.GetTheLastDayOfMonth returns for today, so a stored 31 against a day
        /// of 30 gives 30.
        /// </summary>
        public static int GetStatementDay()
        {
            int mstatday = 1;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT StatementDay FROM Parameters";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        //this one throws the error when its null!!
                        mstatday = Convert.ToInt32(readeratl.GetValue(0).ToString());
                    }
                }

                // The cap runs inside the try, after the read. If the read throws a SqlException,
                // the cap is skipped and the value held so far, 1 unless a row was read, comes
                // back.
                int finaldaycheck = mstatday;
                DateTime lstDay = General.GetTheLastDayOfMonth(DateTime.Now);
                int lastdayofmonth = lstDay.Day;

                if (finaldaycheck > lastdayofmonth)
                {
                    finaldaycheck = lastdayofmonth;
                }

                mstatday = finaldaycheck;
            }
            catch (SqlException )
            {
            }

            return mstatday;
        }

        /// <summary>
        /// Returns the supplier's MonthEnd day, or 25 when the supplier is not found, the column is
        /// NULL, or a SqlException is swallowed. The value is not checked against the month's
        /// length here; GetStatementDate does that clamping.
        /// </summary>
        public static int GetSupplierMonthEnd(string SupplierNumber)
        {
            int mreturn = 25;

            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();
                    string query = "SELECT MonthEnd FROM Supplier WHERE SupplierNumber = @SupplierNumber";

                    SqlCommand cmdatl = new SqlCommand(query, conn);
                    cmdatl.CommandType = CommandType.Text;
                    AddParameter(cmdatl, "@SupplierNumber", SupplierNumber);
                    SqlDataReader readeratl = cmdatl.ExecuteReader();
                    while (readeratl.Read())
                    {
                        // A NULL MonthEnd keeps the default. A value that is not a whole number
                        // throws FormatException from Convert.ToInt32, which leaves the method.
                        if (readeratl.GetValue(0) != System.DBNull.Value)
                        {
                            mreturn = Convert.ToInt32(readeratl.GetValue(0).ToString());
                        }
                    }
                    conn.Close();
                }
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Works out a two-digit ageing bucket, "01" to "05" in the normal range, for a supplier
        /// invoice. It compares the month the invoice falls in, counted from the first period
        /// start, with the current period AppSession.ThisPeriod. Before any work, the result is
        /// "01".
        /// </summary>
        public static string GetSupplierAgeingPeriod(string SupplierNumber, DateTime InvDate)
        {
            string mreturn = "01";
            // periodcheck holds the bucket as one or two characters until it is padded at the end.
            string periodcheck = "1";


            ConfigurationManager.RefreshSection("connectionStrings");
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                // PerStartThis01, read through GetFirstFinancialPeriodThis, is the fixed point the
                // invoice month is counted from. If that read falls back to DateTime.Now, months
                // are counted from today instead.
                DateTime ActualMonthEnd = FinancialDL.GetFirstFinancialPeriodThis();
                int StatementDay = GetSupplierMonthEnd(SupplierNumber);
                // CurrentDate is today's day of the month as a number, not a date.
                int CurrentDate = DateTime.Now.Day;
                string InvDateString = InvDate.ToShortDateString();

                // DateDiff with "m" counts the calendar month boundaries crossed and ignores the
                // day of the month. A start on the 1st of one month and an invoice on the 15th two
                // months later give 2, as does an invoice on the last day of that month. InvDate
                // is passed as short date text and converted back to a date inside DateDiff.
                long months = DateAndTime.DateDiff("m", ActualMonthEnd, InvDateString, FirstDayOfWeek.System, FirstWeekOfYear.System);

                // When today's day of the month is past the supplier's MonthEnd day, months is
                // lowered by one. With MonthEnd 25 and today the 26th, a count of 2 becomes 1.
                if (CurrentDate > StatementDay)
                {
                    months -= 1;
                }

                // months + 1 is the invoice's period number, 1 for the first period. The match is
                // on text, so it needs ThisPeriod without a leading zero. With "03" the match
                // fails, but the numeric branch below, where monthdiff is 0, still yields "1".
                if ((months + 1).ToString() == AppSession.ThisPeriod)
                {
                    periodcheck = "1";
                }
                else
                {
                    // An invoice dated before the first period start, so months below 0, goes into
                    // the oldest bucket, "05".
                    if (months < 0)
                    {
                        periodcheck = "5";
                    }
                    else
                    {
                        // monthdiff is how many periods the current one lies past the invoice's.
                        // With ThisPeriod "6" and months 3, the invoice is in period 4 and
                        // monthdiff is 2. A ThisPeriod that is not numeric makes Convert.ToInt32
                        // throw FormatException, which the SqlException catch does not take.
                        int monthdiff = (Convert.ToInt32(AppSession.ThisPeriod) - Convert.ToInt32(months + 1));
                        // A gap of more than four periods also lands in the oldest bucket, "05".
                        if (monthdiff > 4)
                        {
                            periodcheck = "5";
                        }
                        else
                        {
                            if (monthdiff == 0)
                            {
                                periodcheck = "1";
                            }
                            else
                            {
                                // The bucket is one more than the gap: a gap of 2 gives "3" and a
                                // gap of 4 gives "5". An invoice in a later period than the
                                // current one gives a negative gap. A gap of -1 yields "0", padded
                                // to "00", and -2 yields "-1", which is already two characters and
                                // so is not padded.
                                periodcheck = (monthdiff + 1).ToString();
                            }
                        }
                    }
                }

                if (periodcheck.Length < 2)
                {
                    periodcheck = "0" + periodcheck;
                }


                mreturn = periodcheck;
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Returns the number of whole months from the invoice's statement date to now, capped at
        /// 4. Whole years are folded into months, so a span of 1 year and 2 months gives 14, and
        /// so 4.
        /// </summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            int mreturn = 0;

            try
            {
                DateTime thedate = InvDate;
                int SupStatementDay = GetSupplierMonthEnd(SupplierNumber);
                // The invoice date is first moved to the supplier's statement date on or after it,
                // using GetStatementDate with the supplier's MonthEnd day.
                DateTime thestatementdate = GetStatementDate(thedate, SupStatementDay);
                DateTime date1 = DateTime.Now;
                DateTime date2 = thestatementdate;
                // CompareDates orders the two dates itself, so a statement date still ahead of
                // today gives a positive count rather than a negative one. Only the whole Years
                // and Months are used; the Days remainder is dropped.
                FinancialDL.DateTimeSpan ts = FinancialDL.DateTimeSpan.CompareDates(date1, date2);
                int months = ts.Months + (ts.Years * 12);

                // months is never negative, so with the cap the result lies between 0 and 4.
                if (months > 4)
                {
                    mreturn = 4;
                }
                else
                {
                    mreturn = months;
                }
            }
            catch (SqlException )
            {
            }

            return mreturn;
        }

        /// <summary>
        /// Finds the statement date an invoice date falls to for statement day STDay. A date on or
        /// past STDay rolls to STDay of the next month, and an earlier date goes to STDay of its
        /// own month. In both cases STDay is cut to the target month's last day. No database access
        /// is involved.
        /// </summary>
        public static DateTime GetStatementDate(DateTime DateIn, int STDay)
        {
            DateTime mreturn = DateIn;

            int date = DateIn.Day;

            // An invoice on the 26th with STDay 25 goes to the 25th of the next month. One on the
            // 20th goes to the 25th of the same month, and one on the 25th itself rolls forward.
            if (date >= STDay)
            {
                // AddMonths keeps the day where it can and otherwise lands on the next month's
                // last day. Only the year and month of the result are kept, because the day is set
                // again below.
                mreturn = mreturn.AddMonths(1);
                DateTime lstDay = General.GetTheLastDayOfMonth(mreturn);

                int x = lstDay.Day;

                // STDay 31 in a 30-day month becomes 30, giving the constructor a valid day. STDay
                // is a local copy of the argument, so the caller's value is untouched.
                if (STDay > x) { STDay = x; }

                // The three-argument DateTime constructor gives midnight, so DateIn's time of day
                // is dropped. An STDay below 1 always reaches this branch and makes the
                // constructor throw ArgumentOutOfRangeException.
                mreturn = new DateTime(mreturn.Year, mreturn.Month, STDay);
            }
            else
            {
                // Last day of this month
                DateTime lstDayThis = General.GetTheLastDayOfMonth(mreturn);

                int y = lstDayThis.Day;

                // STDay is clamped here too: with STDay 31 and an invoice on the 30th of a 30-day
                // month, the result is that same 30th.
                if (STDay > y) { STDay = y; }

                mreturn = new DateTime(mreturn.Year, mreturn.Month, STDay);
            }

            return mreturn;
        }

        /// <summary>
        /// Stores InterestDate on the customer, narrowed to DATETIME by CONVERT. A date outside
        /// that type's range fails, the error is swallowed, and the column keeps its value.
        /// </summary>
        public static void UpdateCustomerInterestDate(DateTime InterestDate, string CustNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();
                        string query = "UPDATE Customer SET InterestDate = CONVERT(DATETIME,@InterestDate,103) WHERE CustomerNumber = @CustNumber";

                        SqlCommand cmdupdat = new SqlCommand(query, conn);
                        cmdupdat.CommandType = CommandType.Text;
                        AddParameter(cmdupdat, "@InterestDate", InterestDate);
                        AddParameter(cmdupdat, "@CustNumber", CustNumber);
                        cmdupdat.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException )
                {
                }
            }
            catch (SqlException )
            {
            }
        }
        //end of data functions

        public struct DateTimeSpan
        {
            /// <summary>
            /// Splits the interval between two moments into whole years, then whole months, then
            /// whole days, and a time remainder. It works by stepping forward one unit at a time
            /// from the earlier date.
            /// </summary>
            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                // The dates are swapped when given in reverse, so the result is the same either
                // way round and every part is zero or more.
                if (date2 < date1)
                {
                    var sub = date1;
                    date1 = date2;
                    date2 = sub;
                }

                var current = date1;
                int years = 0;
                int months = 0;
                int days = 0;

                // phase moves from Years to Months to Days to Done. Each pass of the loop either
                // counts one more unit or, when one more would overshoot date2, advances current
                // by the units counted and moves to the next phase.
                var phase = Phase.Years;
                var span = new DateTimeSpan();

                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // current is still the start date in this phase, so a year is counted
                            // only if the whole of it fits before date2.
                            if (current.AddYears(years + 1) > date2)
                            {
                                phase = Phase.Months;
                                current = current.AddYears(years);
                            }
                            else
                                years++;
                            break;
                        case Phase.Months:
                            // current now sits the counted years after the start, and months are
                            // counted from there in the same way. From the 10th of one month to
                            // the 25th two months later this gives 2 months, and current becomes
                            // the 10th of that later month.
                            if (current.AddMonths(months + 1) > date2)
                            {
                                phase = Phase.Days;
                                current = current.AddMonths(months);
                            }
                            else
                                months++;
                            break;
                        case Phase.Days:
                            // Days are counted the same way, and what is left over, under one day,
                            // supplies the hours, minutes, seconds and milliseconds. Continuing
                            // the example, 15 days are counted, and the remainder is 0 when both
                            // times are midnight.
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                var timespan = date2 - current;
                                span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                                phase = Phase.Done;
                            }
                            else
                                days++;
                            break;
                    }
                }
                return span;
            }

            /// <summary>
            /// Private stages of the counting loop in CompareDates.
            /// </summary>
            enum Phase { Years, Months, Days, Done }

            /// <summary>
            /// Stores the seven parts as given without checking them, so a span built directly can
            /// hold any values, while CompareDates produces only non-negative ones.
            /// </summary>
            public DateTimeSpan(int years, int months, int days, int hours, int minutes, int seconds, int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }

            /// <summary>
            /// The readonly fields fix a span once it is built. The struct's default value has
            /// every part 0.
            /// </summary>
            readonly int years;
            readonly int months;
            readonly int days;
            readonly int hours;
            readonly int minutes;
            readonly int seconds;
            readonly int milliseconds;

            /// <summary>
            /// Read-only accessors for the stored parts. GetSupplierAgeingPeriodDays reads Years
            /// and Months.
            /// </summary>
            public int Years { get { return years; } }
            public int Months { get { return months; } }
            public int Days { get { return days; } }
            public int Hours { get { return hours; } }
            public int Minutes { get { return minutes; } }
            public int Seconds { get { return seconds; } }
            public int Milliseconds { get { return milliseconds; } }
        }
    }
}
