/*
 * Computes money totals for one inventory group and brand (the InventoryCategory column) from a
 * SQL Server database: stock value, receipts, credits and invoice cost after a date, and net sales
 * and cost of sales over year-long windows. Every method repeats the same steps. It rereads the
 * connection string, opens a fresh connection, builds one T-SQL aggregate with the dates written
 * into the text and Group/Brand passed as parameters, then reads the single result column and
 * turns NULL into 0. The methods share no state, so they can be called in any order and from
 * separate threads.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace EldaRia
{
    /// <summary>
    /// Each method opens its own connection, runs one aggregate query filtered by inventory group
    /// and brand, and returns the value as a double. A SqlException is rethrown, so only an
    /// empty result comes back as 0.
    /// </summary>
    public static class MSP
    {

        /// <summary>
        /// Returns the value of goods received on or after ToDate, rounded to 2 places. It sums
        /// Price × Qty over GRV lines whose Qty is positive, so zero and negative lines are
        /// dropped. For example, lines of 3 × 2.50 and 1 × 4.00 give 11.50.
        /// </summary>
        public static double GetSOHGRVAfter(DateTime ToDate, string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                // Forces the connectionStrings section to be read again from the config file on
                // every call, so an edited connection string takes effect without a restart.
                ConfigurationManager.RefreshSection("connectionStrings");
                // The indexer returns null for an unknown name, so a missing entry fails here with
                // a NullReferenceException rather than a SqlException.
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                // Disposing the connection closes it even when the query throws, so no connection
                // stays open after a failed call.
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // The date is concatenated into the SQL as dd/MM/yyyy text formatted with the
                    // invariant culture and converted with style 103 (dd/mm/yyyy), so the current
                    // culture does not change the date. Group and Brand go in
                    // as parameters.
                    string strSQL = "SELECT   ROUND(SUM(GRVLine.Price * GRVLine.Qty), 2) AS GRVCost FROM GRVHeader INNER JOIN GRVLine ON GRVHeader.GRVNumber = GRVLine.GRVNumber INNER JOIN Inventory ON GRVLine.PartNumber = Inventory.PartNumber WHERE  (GRVHeader.DeliveryDate >= CONVERT(DATETIME,'" + ToDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND (GRVLine.Qty > 0) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    // A null Group or Brand becomes an empty string, so the filter matches only
                    // rows whose column is empty, and the result is usually 0.
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    // SUM with no GROUP BY returns exactly one row, so this loop runs once. When
                    // nothing matches, that row holds NULL, which becomes 0 below.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetSOHGRVAfter(DateTime ToDate, string Group, string Brand)

        /// <summary>
        /// Returns the value of credit notes dated on or after ToDate, computed as Unit Price ×
        /// Quantity and rounded to 2 places. Unlike the GRV query there is no quantity filter, so a
        /// negative Quantity lowers the total. For example, 2 × 5.00 and −1 × 3.00 give 7.00.
        /// </summary>
        public static double GetSOHCreditAfter(DateTime ToDate, string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // The comparison includes the time of day written from ToDate. A ToDate of
                    // 14:30:00 therefore leaves out credit notes stamped earlier that same day.
                    string strSQL = "SELECT ROUND(SUM(CreditNoteLine.[Unit Price] * CreditNoteLine.Quantity), 2) AS CreditCost FROM CreditNoteHeader INNER JOIN CreditNoteLine ON CreditNoteHeader.CreditNoteNumber = CreditNoteLine.CreditNoteNumber INNER JOIN Inventory ON CreditNoteLine.PartNumber = Inventory.PartNumber WHERE  (CreditNoteHeader.CreditNoteDate >= CONVERT(DATETIME,'" + ToDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetSOHCreditAfter(DateTime ToDate, string Group, string Brand)

        /// <summary>
        /// Returns the cost of invoice lines on invoices closed on or after ToDate, using CostPrice
        /// × Quantity and rounding to 2 places. For example, 4 × 12.25 gives 49.00.
        /// </summary>
        public static double GetSOHInvoiceAfter(DateTime ToDate, string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // The RIGHT OUTER JOIN would keep lines that have no header, but the WHERE
                    // test on InvoiceHeader.ClosedDate is false for NULL. Lines without a header,
                    // or on invoices with no ClosedDate, are therefore left out, just as with an
                    // inner join.
                    string strSQL = "SELECT ROUND(SUM(InvoiceLine.CostPrice * InvoiceLine.Quantity), 2) AS Cost FROM InvoiceHeader RIGHT OUTER JOIN InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber WHERE  (InvoiceHeader.ClosedDate >= CONVERT(DATETIME,'" + ToDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetSOHInvoiceAfter(DateTime ToDate, string Group, string Brand)

        /// <summary>
        /// Returns the current stock value for the group and brand: LastReceivedCost × OnHandQty
        /// over Inventory rows, with no date filter. For example, 5 × 12.40 plus 2 × 3.10 gives
        /// 68.20. A negative OnHandQty reduces the total.
        /// </summary>
        public static double GetCurrentSOH(string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // Inventory is read alone here, so each part counts once. The other queries
                    // join lines to Inventory and count a part once per matching line.
                    string strSQL = "SELECT ROUND(SUM(Inventory.LastReceivedCost * Inventory.OnHandQty), 2) AS Cost FROM Inventory " +
                        " WHERE  Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetCurrentSOH(string Group, string Brand)

        /// <summary>
        /// Returns net sales for invoices closed within the year that ends at ToDate. Each line is
        /// valued at its discounted unit price times the quantity not credited back. Unlike the
        /// cost methods, this sum is not rounded.
        /// </summary>
        public static double GetAnnualSales(DateTime ToDate, string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // Lines with a Discounted Total of 0 or less add nothing. Wholesale totals are
                    // used as they are, while other totals have tax removed by dividing by 1 +
                    // TAX/100. For example, a retail line with total 115, TAX 15, Quantity 4 and
                    // CreditQty 1 gives 115 / 1.15 = 100, then 100 / 4 = 25, then 25 × 3 = 75.
                    string strSQL = "" +
                    "SELECT SUM(CASE WHEN InvoiceLine.[Discounted Total] > 0 THEN CASE WHEN InvoiceHeader.IsWholesale = 1 THEN (InvoiceLine.[Discounted Total] / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) ELSE (((InvoiceLine.[Discounted Total] / (1 + (InvoiceLine.TAX / 100)))) / " +
                    "InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) END ELSE 0 END) AS Sales " +
                    "FROM InvoiceHeader RIGHT OUTER JOIN " +
                    "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                    "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber CROSS JOIN " +
                    "Parameters " +
                    "WHERE  (InvoiceHeader.ClosedDate BETWEEN CONVERT(DATETIME,'" + ToDate.AddYears(-1).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATETIME,'" + ToDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetAnnualSales(DateTime ToDate, string Group, string Brand)

        /// <summary>
        /// Returns net sales for the FromDate..ToDate range moved back one year, limited to
        /// invoices whose IsWholesale equals IsWS. For example, FromDate 1 March and ToDate 31
        /// March of one year cover 1–31 March of the year before. Per-line valuation is the same as
        /// in GetAnnualSales.
        /// </summary>
        public static double GetPYSales(DateTime FromDate, DateTime ToDate, string Group, string Brand, int IsWS)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    string strSQL = "" +
                    "SELECT SUM(CASE WHEN InvoiceLine.[Discounted Total] > 0 THEN CASE WHEN InvoiceHeader.IsWholesale = 1 THEN (InvoiceLine.[Discounted Total] / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) ELSE (((InvoiceLine.[Discounted Total] / (1 + (InvoiceLine.TAX / 100)))) / " +
                    "InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) END ELSE 0 END) AS Sales " +
                    "FROM InvoiceHeader RIGHT OUTER JOIN " +
                    "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                    "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber CROSS JOIN " +
                    "Parameters " +
                    "WHERE  (InvoiceHeader.ClosedDate BETWEEN CONVERT(DATETIME,'" + FromDate.AddYears(-1).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATETIME,'" + ToDate.AddYears(-1).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand AND InvoiceHeader.IsWholesale = " + IsWS + "";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetPYSales(DateTime FromDate, DateTime ToDate, string Group, string Brand, int IsWS)

        /// <summary>
        /// Returns the cost of goods sold over the same one-year window as GetAnnualSales, rounded
        /// to 2 places. It uses the LastReceivedCost stored on each invoice line times Quantity −
        /// CreditQty. For example, cost 8.00 with Quantity 5 and CreditQty 2 gives 24.00.
        /// </summary>
        public static double GetAnnualCostOfSales(DateTime ToDate, string Group, string Brand)
        {
            double returnVal = 0;

            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string tmpStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                using (SqlConnection con = new SqlConnection(tmpStr))
                {
                    con.Open();

                    // Unlike the sales queries, there is no Discounted Total test here and no
                    // Parameters join. Lines with a zero or negative total still add cost, and
                    // each line counts once.
                    string strSQL = "" +
                    "SELECT ROUND(SUM(InvoiceLine.[LastReceivedCost] * (InvoiceLine.Quantity - InvoiceLine.CreditQty)), 2) AS Cost " +
                    "FROM InvoiceHeader RIGHT OUTER JOIN " +
                    "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                    "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber " +
                    "WHERE  (InvoiceHeader.ClosedDate BETWEEN CONVERT(DATETIME,'" + ToDate.AddYears(-1).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103) AND CONVERT(DATETIME,'" + ToDate.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "',103)) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand";

                    SqlCommand cmd = new SqlCommand(strSQL, con);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();

                    // As in the other methods, the single aggregate row is read once, and a NULL
                    // sum returns 0.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        { returnVal = 0; }
                        else { returnVal = Convert.ToDouble(dr.GetValue(0)); }
                    }//END while (dr.Read())


                }//END using (SqlConnection con = new SqlConnection(tmpStr))
            }//END try
            catch (SqlException) { throw; }

            return returnVal;
        }//END  public static double GetAnnualCostOfSales(DateTime ToDate, string Group, string Brand)

    }//END   public static class MSP
}//END namespace EldaRia
