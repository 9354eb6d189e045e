/*
 * Looks up single fields of a USERS row by UserID or Username, and builds a list of all users for
 * selection. Each lookup refreshes connectionStrings, reads the same named connection string,
 * opens its own connection and runs one parameterized SELECT. GetUserNamesList uses a connection
 * string passed in by the caller instead. Every handler rethrows with a bare throw, so a
 * SqlException reaches the caller with its original stack trace. When no row matches, the string
 * lookups return an empty string and the commission lookup returns 0.0; when several rows match,
 * the last one read wins.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.ComponentModel;

namespace EldaRia
{
    public static partial class UserInfo
    {
        /// <summary>
        /// A null EMail column yields an empty string, because DBNull converts to an empty string.
        /// </summary>
        public static string GetUserEMail(int UserID)
        {
            string strUserEMail = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    // The two pieces join into a single statement with a double space before
                    // WHERE. The @ prefix only makes the literal verbatim and has no other effect
                    // here.
                    string sSQL = @"SELECT EMail from USERS " + " WHERE  [UserID] = @UserID";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    // UserID is passed as an int, so the parameter is typed as an integer and
                    // compared numerically.
                    cmd.Parameters.AddWithValue("@UserID", UserID);
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        strUserEMail = rs.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException ex)
            { throw; }
            return strUserEMail;
        }
        /// <summary>
        /// Returns DefaultWareHouse as text. It is an empty string when the user is not found or
        /// the column is null.
        /// </summary>
        public static string GetUserDefaultWareHouse(int UserID)
        {
            string strUserDefaultWareHouse = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = @"SELECT DefaultWareHouse from USERS " + " WHERE  [UserID] = @UserID";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserID", UserID);
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        strUserDefaultWareHouse = rs.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException ex)
            { throw; }
            return strUserDefaultWareHouse;
        }
        /// <summary>
        /// Joins first name and surname with one space. A null part becomes empty, so a user with
        /// only Firstname "Ann" yields "Ann " with a trailing space.
        /// </summary>
        public static string GetUserNames(int UserID)
        {
            string strUserNames = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = @"SELECT Firstname, Surname from USERS " + " WHERE  [UserID] = @UserID";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserID", UserID);
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        string sFirtName = rs.GetValue(0).ToString();
                        string sSurname = rs.GetValue(1).ToString();
                        strUserNames = sFirtName + " " + sSurname;
                    }
                }
            }
            catch (SqlException ex)
            { throw; }
            return strUserNames;
        }
        /// <summary>
        /// Matches on the Username column rather than UserID, and a null name is compared as an
        /// empty string.
        /// </summary>
        public static double GetUserCommissionPerc(string UserName)
        {
            double CommissionPerc = 0.0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string sConnStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(sConnStr))
                {
                    cnn.Open();
                    string sSQL = @"SELECT CommissionPerc from USERS " + " WHERE  [Username] = @UserName";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserName", UserName ?? string.Empty);
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        if (rs.GetValue(0) == System.DBNull.Value)
                        {
                            CommissionPerc = 0.0;
                        }
                        else
                        {
                            // Converting the raw value accepts any numeric column type; for
                            // example, a decimal 7.5 becomes 7.5.
                            CommissionPerc = Convert.ToDouble(rs.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException ex)
            { throw; }
            return CommissionPerc;
        }
        /// <summary>
        /// Uses the caller's connection string rather than the configured one. It returns users
        /// ordered by UserName in a BindingList so bound controls are notified of changes; an empty
        /// table gives an empty list.
        /// </summary>
        public static BindingList<UserItem> GetUserNamesList(string strConnString)
        {
            BindingList<UserItem> UserItems = new BindingList<UserItem>();

            try
            {
                using (SqlConnection cnn = new SqlConnection(strConnString))
                {
                    cnn.Open();
                    // The password stays in the table: the list is for choosing a user.
                    string sSQL = @"SELECT UserName, UserID from USERS ORDER BY UserName";
                    SqlCommand cmd = new SqlCommand(sSQL, cnn);
                    cmd.CommandType = CommandType.Text;
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        string strUserName = rs["UserName"].ToString();
                        // UserID is stored as its string form, so 42 becomes "42".
                        string strUserID = rs["UserID"].ToString();
                        UserItems.Add(new UserItem { UserName = strUserName, UserID = strUserID });
                    }
                }
            }
            catch (SqlException ex)
            {
                // Rethrowing discards any users already added, so the caller gets either the full
                // list or an exception.
                throw;
            }
            return UserItems;
        }
    }    
}
