/*
 * Writes and queries rows in the CCVLine, CCVSerials and CCVHeader tables, opening one short-lived
 * SQL Server connection per call from DbConfig.MainConnectionString. A line is created by one of
 * the two insert methods, then found again by its CCVNumber and PartNumber pair for later
 * quantity, price, total and status updates; serial rows and header flags are keyed by the same
 * CCVNumber. Every method turns null string arguments into empty strings before binding them. Each
 * method catches SqlException and does not rethrow it, so such a failure reaches the caller as no
 * exception, and the two IsIn checks then return false. No method opens a transaction, so a series
 * of calls is not applied as one unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

namespace EldaRia
{
    public static partial class CCVGIN
    {

           /// <summary>
           /// Adds a line holding the purchase-order quantity, the goods-received quantity and the
           /// unit price; columns not named in the statement, such as Quantity, Total, Dispatched
           /// and Received, get whatever the table supplies for omitted columns.
           /// </summary>
           public static void CCVLineInsert(string CCVNumber, string ItemCode, string Description, double POQty, 
            double GRVQty, double Price, string Warehouse, string Type)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection cnn = new SqlConnection(connectionString))
                {
                    cnn.Open();

                    // The column list and the VALUES list must stay in the same order; the
                    // parameters are bound by name, so the order of the AddWithValue calls below
                    // does not matter.
                    string sqlText = "INSERT INTO CCVLine  (CCVNumber, PartNumber,Description,POQty,GRVQty, UnitPrice,";
                    sqlText = sqlText + " Warehouse, InventoryType) VALUES (@CCVNumber, @ItemCode, ";
                    sqlText = sqlText + "@Description, @POQty, @GRVQty, @Price, @Warehouse, @Type)";

                    SqlCommand cmd = new SqlCommand(sqlText, cnn);
                    cmd.CommandType = CommandType.Text;
                    // A parameter whose value is null is treated as not supplied and makes the
                    // command fail, so ?? "" stores an empty string instead; AddWithValue infers
                    // the SQL type from the value, so the doubles go as float.
                    cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Description", Description ?? "");
                    cmd.Parameters.AddWithValue("@POQty", POQty);
                    cmd.Parameters.AddWithValue("@GRVQty", GRVQty);
                    cmd.Parameters.AddWithValue("@Price", Price);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@Type", Type ?? "");
                    cmd.ExecuteNonQuery();
                    cnn.Close();
                }
            }
            catch (SqlException )
            {
                
            }
        }


           /// <summary>
           /// Creates a line ready for counting one unit at a time: Quantity starts at 1, GRVQty
           /// and POQty at 0, GINNumber empty, and Dispatched and Received at 0. Price and Total
           /// are stored as given, and Total is not checked against Quantity times Price here.
           /// SerialNumber goes onto the line itself; separate serial rows are written by
           /// CCVSerialInsert.
           /// </summary>
           public static void CCVLineInsertFull(string CCVNumber, string ItemCode, string Description, double POQty,
           double Price, double Total, string Warehouse, string Type,string SerialNumber)
           {
               // RefreshSection discards the cached connectionStrings section, so the next read of
               // it comes from the configuration file.
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;

               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();

                       string sqlText = "INSERT INTO CCVLine  (CCVNumber, PartNumber,Description,GRVQty, Quantity, UnitPrice, Total,";
                       sqlText = sqlText + " Warehouse,GINNumber,Dispatched,Received, InventoryType,POQty, SerialNumber ) VALUES (@CCVNumber, @ItemCode, ";
                       // The literals match the column list by position: 0 for GRVQty, 1 for
                       // Quantity, '' for GINNumber, 0 for Dispatched and Received, and 0 for
                       // POQty; adding or moving a column means editing both lists.
                       sqlText = sqlText + "@Description, 0,1,@Price,@Total,@Warehouse,'',0,0,@Type,0,@SerialNumber)";

                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       cmd.Parameters.AddWithValue("@Description", Description ?? "");
                       cmd.Parameters.AddWithValue("@Price", Price);
                       cmd.Parameters.AddWithValue("@Total", Total);
                       cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                       cmd.Parameters.AddWithValue("@Type", Type ?? "");
                       cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }



            /// <summary>
            /// Sets Dispatched to 1 on every line of that CCV with that part number; if no line
            /// matches, nothing changes and no error is raised. Nothing here sets it back to 0.
            /// </summary>
            public static void CCVLineUpdateDispatched(string CCVNumber, string ItemCode)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "UPDATE CCVLine set Dispatched = 1  WHERE CCVNumber = @CCVNumber and PartNumber = @ItemCode";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

            /// <summary>
            /// Works like the dispatch setter but on Received; the two flags are separate columns,
            /// and neither call reads or depends on the other.
            /// </summary>
            public static void CCVLineUpdateReceived(string CCVNumber, string ItemCode)
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection cnn = new SqlConnection(connectionString))
                    {
                        cnn.Open();
                        string sqlText;
                        sqlText = "UPDATE CCVLine set Received = 1  WHERE CCVNumber = @CCVNumber and PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(sqlText, cnn);
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cnn.Close();
                    }
                }
                catch (SqlException)
                {

                }
            }

           /// <summary>
           /// This setter and the three below each write 1 to one column of the CCVHeader row with
           /// the given CCVNumber; repeating a call leaves the row as it was, and an unknown number
           /// updates no row.
           /// </summary>
           public static void CCVHeaderUpdateTransactionClosed(string CCVNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "UPDATE CCVHeader set TransactionClosed = 1  WHERE CCVNumber = @CCVNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

            public static void CCVHeaderUpdateGINRequired(string CCVNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "UPDATE CCVHeader set GINRequired = 1  WHERE CCVNumber = @CCVNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

           /// <summary>
           /// DISPNoteRequired and DISPNotePrinted are separate columns, and setting one does not
           /// touch the other.
           /// </summary>
           public static void CCVHeaderUpdateDISPNoteRequired(string CCVNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "UPDATE CCVHeader set DISPNoteRequired = 1  WHERE CCVNumber = @CCVNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

           public static void CCVHeaderUpdateDISPNotePrinted(string CCVNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "UPDATE CCVHeader set DISPNotePrinted = 1  WHERE CCVNumber = @CCVNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

           /// <summary>
           /// Inserts one serial row per call with no column list, so the five values fill the
           /// table's columns in their declared order, and any change to the CCVSerials layout must
           /// be matched here. No duplicate check is made; IsInCCVSerialLine looks up the same
           /// CCVNumber, part and serial combination.
           /// </summary>
           public static void CCVSerialInsert(string ItemCode, string Warehouse, string SerialNumber, 
            string CCVNumber, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(connectionString))
                {
                    cnn.Open();

                    string sqlText = "INSERT INTO CCVSerials VALUES (@ItemCode, @Warehouse, @SerialNumber";
                    sqlText = sqlText + ", @CCVNumber, @FARegID)";

                    SqlCommand cmd = new SqlCommand(sqlText, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                    cmd.Parameters.AddWithValue("@FARegID", FARegID);
                    cmd.ExecuteNonQuery();
                    cnn.Close();
                }
            }
            catch (SqlException )
            {

            }
        }

           /// <summary>
           /// Returns true when at least one CCVLine row has this CCVNumber and PartNumber. The
           /// loop reads rows only to detect whether one exists, so two matching rows give the same
           /// answer as one. A SqlException leaves IsIn at false, which cannot be told apart from
           /// no match.
           /// </summary>
           public static bool IsInCCVLine(string CCVNumber, string ItemCode)
           {
               bool IsIn = false;

               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();

                       string sqlText = "SELECT PartNumber FROM CCVLine WHERE  CCVNumber = @CCVNumber AND PartNumber = @ItemCode";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       SqlDataReader reader = cmd.ExecuteReader();
                       IsIn = false;

                       while (reader.Read())
                       {
                           IsIn = true;
                       }

                       cnn.Close();
                   }
               }
               catch (SqlException )
               {

               }

               return IsIn;
           }

           /// <summary>
           /// Follows the same pattern against CCVSerials and needs all three of CCVNumber,
           /// PartNumber and SerialNumber to match.
           /// </summary>
           public static bool IsInCCVSerialLine(string CCVNumber, string ItemCode, string SerialNumber)
           {
               bool IsIn = false;

               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();

                       string sqlText = "SELECT PartNumber FROM CCVSerials WHERE  CCVNumber = @CCVNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                       SqlDataReader reader = cmd.ExecuteReader();
                       IsIn = false;

                       while (reader.Read())
                       {
                           IsIn = true;
                       }

                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }

               return IsIn;
           }

            /// <summary>
            /// Adds exactly 1 to Quantity on each matching line. The server does the arithmetic, so
            /// the read and the write happen in one statement: a line made by CCVLineInsertFull
            /// with Quantity 1 goes to 2 and then 3 after two calls. A NULL Quantity stays NULL,
            /// because NULL + 1 is NULL in SQL. Total is not touched; the two-argument
            /// UpdateCCVLinePricing recomputes it.
            /// </summary>
            public static void UpdateCCVLineQty(string CCVNumber, string ItemCode)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection cnn = new SqlConnection(connectionString))
                {
                    cnn.Open();
                    string sqlText;
                       sqlText = "UPDATE CCVLine SET Quantity = Quantity + 1  WHERE CCVNumber = @CCVNumber AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sqlText, cnn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.ExecuteNonQuery();
                    cnn.Close();
                }
            }
            catch (SqlException)
            {

            }
        }
           /// <summary>
           /// Overwrites Quantity with an absolute value instead of adding to it; Total keeps its
           /// old value until it is recomputed.
           /// </summary>
           public static void UpdateCCVLineQty(string CCVNumber, string ItemCode, double Qty)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();

                       string sqlText;
                       sqlText = "UPDATE CCVLine SET Quantity = @Qty  WHERE CCVNumber = @CCVNumber AND PartNumber = @ItemCode";

                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@Qty", Qty);
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }
            /// <summary>
            /// Sets UnitPrice only; Total keeps the old product until the two-argument overload
            /// below recalculates it.
            /// </summary>
            public static void UpdateCCVLinePricing(string CCVNumber, string ItemCode, double UnitPrice)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();

                       string sqlText;
                       sqlText = "UPDATE CCVLine SET UnitPrice = @UnitPrice  WHERE CCVNumber = @CCVNumber AND PartNumber = @ItemCode";

                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@UnitPrice", UnitPrice);
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }
            /// <summary>
            /// Although it has the same name as the price setter, this overload recalculates Total
            /// in one server-side statement from the Quantity and UnitPrice already stored. For
            /// example, Quantity 3 and UnitPrice 12.5 give Total 37.5. Call it after either value
            /// changes; if either is NULL, Total becomes NULL.
            /// </summary>
            public static void UpdateCCVLinePricing(string CCVNumber, string ItemCode)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection cnn = new SqlConnection(connectionString))
                    {
                        cnn.Open();

                        string sqlText;
                        sqlText = "UPDATE CCVLine SET Total = Quantity * UnitPrice WHERE CCVNumber = @CCVNumber AND PartNumber = @ItemCode";
                        
                        SqlCommand cmd = new SqlCommand(sqlText, cnn);
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cnn.Close();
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

            /// <summary>
            /// Removes every serial row for one part on a CCV. The CCVLine row and its Quantity are
            /// not adjusted to match.
            /// </summary>
            public static void DeleteCCVSerials(string CCVNumber,string PartNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "DELETE FROM CCVSerials WHERE CCVNumber = @CCVNumber AND PartNumber = @PartNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }

           /// <summary>
           /// Removes all serial rows of the CCV, whatever their part; CCVLine and CCVHeader rows
           /// are not touched.
           /// </summary>
           public static void DeleteCCVSerialsALL(string CCVNumber)
           {
               ConfigurationManager.RefreshSection("connectionStrings");
               string connectionString = DbConfig.MainConnectionString;
               try
               {
                   using (SqlConnection cnn = new SqlConnection(connectionString))
                   {
                       cnn.Open();
                       string sqlText;
                       sqlText = "DELETE FROM CCVSerials WHERE CCVNumber = @CCVNumber";
                       SqlCommand cmd = new SqlCommand(sqlText, cnn);
                       cmd.CommandType = CommandType.Text;
                       cmd.Parameters.AddWithValue("@CCVNumber", CCVNumber ?? "");
                       cmd.ExecuteNonQuery();
                       cnn.Close();
                   }
               }
               catch (SqlException)
               {

               }
           }


    }
}
