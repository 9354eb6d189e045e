using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;
using MelvinixObjectsLib;

namespace EldaRia
{
    public static partial class InventoryDL
    {
        //This for logging actions in object module
        public static AuditTrail Loging = new AuditTrail();

        //Enums//
        public enum CodeTypeFieldName
        {
            BudgetThis,
            PurchaseThis,
            ReceivedThis,
            BalanceThis,
            BudgetLast,
            PurchaseLast,
            ReceivedLast,
            BalanceLast,
            SalesLast,
            SalesThis,
            QtyBuyLast,
            QtySellLast
        }

        public enum ObjectType
        {
            INVOICE = 1,
            DISPATCHED,		//This enum is not used anymore!!!! Just rather type the word "DISPATCHED" in the code
            NONE,
            GRV,
            OPENINVOICE,
            CCVRETURN,
            IBT
        }

        /// <summary>
        /// Returns the supplier number from a GRV that holds the item, or "0" when there is no such
        /// GRV, the supplier is NULL, or a SqlException is caught.
        /// </summary>
        public static string GetGRVSupplier(string ItemCode)
        {
            string CaseRet = "0";

            //Get DB connection string//
            ConfigurationManager.RefreshSection("connectionStrings");
            // The section is refreshed first so that edits to the config file made while the
            // program runs are picked up.
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    string queryExpressionGet = "SELECT  GRVHeader.SupplierNumber FROM GRVHeader INNER JOIN GRVLine ON GRVHeader.GRVNumber = GRVLine.GRVNumber WHERE  GRVLine.PartNumber = @ItemCode";
                    SqlCommand commandGet = new SqlCommand(queryExpressionGet, conn);
                    commandGet.CommandType = CommandType.Text;
                    // A null code is sent as an empty string rather than DBNull, so the query runs
                    // and simply matches nothing real.
                    commandGet.Parameters.AddWithValue("@ItemCode", (object)ItemCode ?? string.Empty);

                    SqlDataReader readerGet = commandGet.ExecuteReader();


                    // Each row overwrites CaseRet, so the supplier from the last row read wins.
                    // The query sets no order, so with several GRVs for the item that row is
                    // whichever one the server returns last.
                    while (readerGet.Read())
                    {
                        // A NULL supplier on the last row resets the result to "0", even if an
                        // earlier row had a supplier.
                        if (readerGet.GetValue(0) == DBNull.Value)
                        {
                            CaseRet = "0";
                        }
                        else
                        {
                            CaseRet = readerGet.GetValue(0).ToString();
                        }

                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }

            return CaseRet;

        }

        /// <summary>
        /// Same lookup as GetGRVSupplier, but over purchase orders. Returns "0" when there is no
        /// order line, the supplier is NULL, or a SqlException is caught.
        /// </summary>
        public static string GetPOSupplier(string ItemCode)
        {
            string CaseRet = "0";

            //Get DB connection string//
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    string queryExpressionGet = "SELECT OrderHeader.SupplierNumber FROM  OrderHeader INNER JOIN OrderLine ON OrderHeader.OrderNumber = OrderLine.OrderNumber WHERE OrderLine.PartNumber = @ItemCode";
                    SqlCommand commandGet = new SqlCommand(queryExpressionGet, conn);
                    commandGet.CommandType = CommandType.Text;
                    commandGet.Parameters.AddWithValue("@ItemCode", (object)ItemCode ?? string.Empty);

                    SqlDataReader readerGet = commandGet.ExecuteReader();


                    // As with GRVs, the last row read decides the supplier.
                    while (readerGet.Read())
                    {
                        if (readerGet.GetValue(0) == DBNull.Value)
                        {
                            CaseRet = "0";
                        }
                        else
                        {
                            CaseRet = readerGet.GetValue(0).ToString();
                        }

                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }

            return CaseRet;

        }

        /// <summary>
        /// Returns the supplier's lead time. It falls back to 14 when the supplier is not found,
        /// its LeadTime is NULL, or a SqlException is caught.
        /// </summary>
        public static double GetSupplierLeadTime(string Supplier)
        {

            //Default is 14 If nothing is set//
            double CaseRet = 14;

            //Get DB connection string//
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    string queryExpressionGet = "SELECT  LeadTime FROM Supplier  WHERE  SupplierNumber = @Supplier";
                    SqlCommand commandGet = new SqlCommand(queryExpressionGet, conn);
                    commandGet.CommandType = CommandType.Text;
                    commandGet.Parameters.AddWithValue("@Supplier", (object)Supplier ?? string.Empty);

                    SqlDataReader readerGet = commandGet.ExecuteReader();


                    while (readerGet.Read())
                    {
                        if (readerGet.GetValue(0) == DBNull.Value)
                        {
                            // A NULL lead time gives the same 14 as the default above.
                            CaseRet = 14;
                        }
                        else
                        {
                            // The value goes through its string form, so a stored 7 comes back as
                            // 7.0.
                            CaseRet = Convert.ToDouble(readerGet.GetValue(0).ToString());
                        }

                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }

            return CaseRet;

        }

        /// <summary>
        /// Counts the serial numbers of an item still expected in stock. Returns 0 when none match
        /// or when a SqlException is caught.
        /// </summary>
        public static double GetExpectedQtyFAInteg(string ItemCode)
        {

            double CaseRet = 0;

            //Get DB connection string//
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    // Units invoiced, dispatched or returned through CCV are treated as gone. Any
                    // other Objecttype, such as GRV or IBT, counts as still on hand.
                    string queryExpressionGet = "SELECT COUNT(SerialNumber) AS ExpectedQty FROM FASernumberIntegrity " +
                                                "WHERE (Objecttype <> 'INVOICE') AND (Objecttype <> 'DISPATCHED') AND (Objecttype <> 'CCVRETURN') " +
                                                "AND Partnumber = @ItemCode";
                    SqlCommand commandGet = new SqlCommand(queryExpressionGet, conn);
                    commandGet.CommandType = CommandType.Text;
                    commandGet.Parameters.AddWithValue("@ItemCode", (object)ItemCode ?? string.Empty);

                    SqlDataReader readerGet = commandGet.ExecuteReader();


                    while (readerGet.Read())
                    {
                        // COUNT always returns exactly one row, so CaseRet takes the count, and 0
                        // when no serial numbers match.
                        if (!(readerGet.GetValue(0) == DBNull.Value))
                        {
                            CaseRet = Convert.ToDouble(readerGet.GetValue(0));
                        }
                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }

            return CaseRet;

        }

    }
}
