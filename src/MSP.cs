/*
 * Computes stock, sales and cost figures for one inventory group and brand from the main database.
 * Group is matched to Inventory.InventoryGroup and Brand to Inventory.InventoryCategory.
 * GetCurrentSOH values stock as it stands now. The three …After methods total receipt, credit-note
 * and invoice cost for records dated on or after a moment. The annual methods cover the year
 * ending at a date, and GetPYSales covers the same window a year earlier. Each method runs one
 * aggregate query and returns a double, with no shared state, so they may be called in any order;
 * those that open their own connection pass a SqlException on to the caller.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia
{
    public static class MSP
    {
        /// <summary>
        /// Cost of goods received on or after ToDate: each GRV line with a positive Qty adds Price
        /// × Qty, and the sum is rounded to 2 places. For example, lines of 3 at 10.00 and 2 at
        /// 4.50 give 39.00. Lines with zero or negative Qty are left out.
        /// </summary>
        public static double GetSOHGRVAfter(DateTime ToDate, string Group, string Brand)
        {
            double GRVValue = 0;
            string constr = DbConfig.MainConnectionString;

            try
            {
                // The using block closes the connection, and with it the reader, on every path,
                // including when the query throws.
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    // DeliveryDate >= @ToDate compares full date and time, so records earlier on
                    // the same day as a ToDate that carries a time are not counted.
                    SqlCommand cmd = new SqlCommand("SELECT " +
                                " ROUND(SUM(GRVLine.Price * GRVLine.Qty), 2) AS GRVCost " +
                                "FROM GRVHeader INNER JOIN " +
                                " GRVLine ON GRVHeader.GRVNumber = GRVLine.GRVNumber INNER JOIN " +
                                " Inventory ON GRVLine.PartNumber = Inventory.PartNumber " +
                                "WHERE  (GRVHeader.DeliveryDate >= @ToDate) AND (GRVLine.Qty > 0) AND " +
                                "Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand", con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate;
                    // Null is turned into an empty string so the parameter always carries a value;
                    // it then matches only rows whose column is an empty string, never rows where
                    // it is NULL.
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    // SUM without GROUP BY always yields exactly one row, NULL when nothing
                    // matched, so the loop runs once and the NULL check maps no matching rows to
                    // 0.
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            GRVValue = 0;
                        }
                        else
                        {
                            GRVValue = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            // A SqlException from opening, querying or reading has reached the caller, so 0
            // here means a group with no receipts.
            return GRVValue;
        }

        /// <summary>
        /// Same shape as GetSOHGRVAfter, but sums [Unit Price] × Quantity over credit-note lines
        /// dated on or after ToDate. There is no quantity filter here, so negative quantities lower
        /// the total.
        /// </summary>
        public static double GetSOHCreditAfter(DateTime ToDate, string Group, string Brand)
        {
            double CreditValue = 0;

            string constr = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("SELECT " +
                                "ROUND(SUM(CreditNoteLine.[Unit Price] * CreditNoteLine.Quantity), 2) AS CreditCost " +
                                "FROM CreditNoteHeader INNER JOIN " +
                                "CreditNoteLine ON CreditNoteHeader.CreditNoteNumber = CreditNoteLine.CreditNoteNumber INNER JOIN " +
                                "Inventory ON CreditNoteLine.PartNumber = Inventory.PartNumber " +
                                "WHERE  (CreditNoteHeader.CreditNoteDate >= @ToDate) AND " +
                                "Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand", con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            CreditValue = 0;
                        }
                        else
                        {
                            CreditValue = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            return CreditValue;
        }

        /// <summary>
        /// Cost side of invoices closed on or after ToDate: CostPrice × Quantity per line, rounded
        /// to 2 places. The WHERE test on InvoiceHeader.ClosedDate is false for NULL, so despite
        /// the outer join only lines with a header and a ClosedDate count; still-open invoices are
        /// excluded.
        /// </summary>
        public static double GetSOHInvoiceAfter(DateTime ToDate, string Group, string Brand)
        {
            double invoiceCost = 0;

            string constr = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("SELECT " +
                                                "ROUND(SUM(InvoiceLine.CostPrice * InvoiceLine.Quantity), 2) AS Cost " +
                                                "FROM InvoiceHeader RIGHT OUTER JOIN " +
                                                "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                                                "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber " +
                                                "WHERE  (InvoiceHeader.ClosedDate >= @ToDate) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand", con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            invoiceCost = 0;
                        }
                        else
                        {
                            invoiceCost = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            return invoiceCost;
        }

        /// <summary>
        /// Values current stock as LastReceivedCost × OnHandQty summed over Inventory and rounded
        /// to 2 places. No date is involved, so the figure reflects the table as it stands.
        /// </summary>
        public static double GetCurrentSOH(string Group, string Brand)
        {
            double CurrentSOH = 0;

            Db.TryRead("SELECT ROUND(SUM(Inventory.LastReceivedCost * Inventory.OnHandQty), 2) AS Cost " +
                       "FROM Inventory " +
                       "WHERE Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand",
                reader =>
                {
                    // An aggregate over no matching items is NULL, reported as 0.
                    if (reader.GetValue(0) == DBNull.Value)
                        CurrentSOH = 0;
                    else
                        CurrentSOH = Convert.ToDouble(reader.GetValue(0));
                }, Db.Text("@Group", Group), Db.Text("@Brand", Brand));

            return CurrentSOH;
        }

        /// <summary>
        /// Net sales over the year ending at ToDate. Each line with a positive [Discounted Total]
        /// adds its unit price times the quantity not credited back (Quantity − CreditQty).
        /// Wholesale invoices use the total as is; others first divide it by 1 + TAX/100 to remove
        /// tax. For example, a wholesale line of 100.00 for 4 units with 1 credited gives 100 / 4 ×
        /// 3 = 75.00.
        /// </summary>
        public static double GetAnnualSales(DateTime ToDate, string Group, string Brand)
        {
            double AnnualSales = 0;

            string constr = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    // The result relies on Parameters holding exactly one row. It is cross-joined
                    // without any of its columns being used, so n rows would repeat every invoice
                    // line n times, and an empty table would give 0.
                    SqlCommand cmd = new SqlCommand("SELECT " +
                                                "SUM(CASE WHEN InvoiceLine.[Discounted Total] > 0 THEN CASE WHEN InvoiceHeader.IsWholesale = 1 THEN (InvoiceLine.[Discounted Total] / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) " +
                                                "ELSE (((InvoiceLine.[Discounted Total] / (1 + (InvoiceLine.TAX / 100)))) / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) END ELSE 0 END) AS Sales " +
                                                "FROM InvoiceHeader RIGHT OUTER JOIN " +
                                                "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                                                "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber CROSS JOIN Parameters " +
                                                "WHERE  (InvoiceHeader.ClosedDate BETWEEN @FromDate AND @ToDate) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand", con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The window runs from ToDate minus one calendar year through ToDate, both
                    // ends inclusive under BETWEEN; AddYears maps 29 February to 28 February.
                    cmd.Parameters.Add("@FromDate", System.Data.SqlDbType.DateTime).Value = ToDate.AddYears(-1);
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            AnnualSales = 0;
                        }
                        else
                        {
                            AnnualSales = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            return AnnualSales;
        }

        /// <summary>
        /// Prior-year sales for FromDate–ToDate moved back one year, using the per-line formula of
        /// GetAnnualSales. It keeps only invoices whose IsWholesale equals IsWS, so 1 selects
        /// wholesale invoices and 0 the rest. For example, FromDate 1 March and ToDate 31 March
        /// select invoices closed in March of the year before.
        /// </summary>
        public static double GetPYSales(DateTime FromDate, DateTime ToDate, string Group, string Brand, int IsWS)
        {
            double PYSales = 0;

            string constr = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("SELECT " +
                                                "SUM(CASE WHEN InvoiceLine.[Discounted Total] > 0 THEN CASE WHEN InvoiceHeader.IsWholesale = 1 THEN (InvoiceLine.[Discounted Total] / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) " +
                                                "ELSE (((InvoiceLine.[Discounted Total] / (1 + (InvoiceLine.TAX / 100)))) / InvoiceLine.Quantity) * (InvoiceLine.Quantity - InvoiceLine.CreditQty) END ELSE 0 END) AS Sales " +
                                                "FROM InvoiceHeader RIGHT OUTER JOIN " +
                                                "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                                                "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber CROSS JOIN Parameters " +
                                                "WHERE  (InvoiceHeader.ClosedDate BETWEEN @FromDate AND @ToDate) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand AND InvoiceHeader.IsWholesale = " + IsWS.ToString(), con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Both ends shift back one year, so the prior-year window has the same length
                    // and calendar position as the one passed in.
                    cmd.Parameters.Add("@FromDate", System.Data.SqlDbType.DateTime).Value = FromDate.AddYears(-1);
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate.AddYears(-1);
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            PYSales = 0;
                        }
                        else
                        {
                            PYSales = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            return PYSales;
        }

        /// <summary>
        /// Cost of sales over the year ending at ToDate: each line's stored LastReceivedCost times
        /// the quantity not credited back, rounded to 2 places. For example, cost 12.50 with 4 sold
        /// and 1 credited gives 37.50. There is no Parameters join and no positive-total filter, so
        /// every line in the window counts.
        /// </summary>
        public static double GetAnnualCostOfSales(DateTime ToDate, string Group, string Brand)
        {
            double CostSales = 0;

            string constr = DbConfig.MainConnectionString;

            try
            {
                using (SqlConnection con = new SqlConnection(constr))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand("SELECT " +
                                                "ROUND(SUM(InvoiceLine.[LastReceivedCost] * (InvoiceLine.Quantity - InvoiceLine.CreditQty)), 2) AS Cost " +
                                                "FROM InvoiceHeader RIGHT OUTER JOIN " +
                                                "InvoiceLine ON InvoiceHeader.InvoiceNumber = InvoiceLine.InvoiceNumber INNER JOIN " +
                                                "Inventory ON InvoiceLine.PartNumber = Inventory.PartNumber " +
                                                "WHERE  (InvoiceHeader.ClosedDate BETWEEN @FromDate AND @ToDate) AND Inventory.InventoryGroup = @Group AND Inventory.InventoryCategory = @Brand", con);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Same inclusive one-year window as GetAnnualSales, so the two results cover
                    // the same period.
                    cmd.Parameters.Add("@FromDate", System.Data.SqlDbType.DateTime).Value = ToDate.AddYears(-1);
                    cmd.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime).Value = ToDate;
                    cmd.Parameters.AddWithValue("@Group", Group ?? "");
                    cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            CostSales = 0;
                        }
                        else
                        {
                            CostSales = Convert.ToDouble(dr.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            return CostSales;
        }
    }
}
