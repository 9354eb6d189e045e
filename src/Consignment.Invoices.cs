/*
 * Reads and writes consignment data tied to invoices in a SQL Server database. It deletes
 * consignment rows for a document, sets and reads the consignment flag and quantities on invoice
 * lines, works out a unit cost from the Consignments table, and lists consignment rows through a
 * LINQ data context. Every ADO.NET method refreshes the connectionStrings section, opens its own
 * connection, runs one parameterised statement and closes it, so the methods share no state and
 * can be called in any order. These methods catch only SqlException and discard it, so a database
 * error shows up as no change or as a default result of false or 0. The two LINQ methods pass
 * every exception on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace EldaRia
{
    public static partial class Consignment
    {
        #region Inserts

        #endregion

        #region Deletes
        /// <summary>
        /// Removes every Consignments row whose DocumentNo matches, whatever its DocType. A null
        /// InvoiceNo is sent as an empty string, so it targets rows whose DocumentNo is empty.
        /// </summary>
        public static void DeleteConsignmentsInvoice(string InvoiceNo)
        {
            // Re-reading the section from the configuration file means an edited connection string
            // is used on the next call without restarting the process.
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    string sqlsc = "DELETE FROM Consignments WHERE DocumentNo = @DocumentNo";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    // The null-to-empty mapping makes sure the parameter always carries a value,
                    // because AddWithValue with a null value sends no value at all and the command
                    // fails.
                    cmd.Parameters.AddWithValue("@DocumentNo", InvoiceNo ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        #endregion

        #region Get Item Supplier Number


        #endregion

        #region Update

        /// <summary>
        /// Writes the flag to every InvoiceLine row that matches both the part number and the
        /// invoice number. If no row matches, the statement changes nothing and raises no error.
        /// </summary>
        public static void UpdateInvoiceLineIsConsignment(string InvoiceNumber, string PNumber, int IsConsignment)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    string sqlsc = "UPDATE InvoiceLine SET IsConsignment = @IsConsignment " +
                                   "WHERE PartNumber = @PartNumber AND InvoiceNumber = @InvoiceNumber";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    // IsConsignment is sent as an int, so any integer the caller passes is stored
                    // as given; only the database column limits the range.
                    cmd.Parameters.AddWithValue("@IsConsignment", IsConsignment);
                    cmd.Parameters.AddWithValue("@PartNumber", PNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        ///     Updates any Consignment Items saved on an invoice
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <param name="PNumber"></param>
        /// <param name="InvQty"></param>
        /// <param name="ConsQty"></param>
        public static void UpdateInvoiceLineInvConsQty(string InvoiceNumber, string PNumber, double InvQty, double ConsQty)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Both quantities are overwritten in one statement rather than added to. A
                    // caller that wants a running total must first read the current values with
                    // GetInvoiceInvQty and GetInvoiceConsQty.
                    string sqlsc = "UPDATE InvoiceLine " +
                                   "SET InvQty = @InvQty , ConsQty = @ConsQty " +
                                   "WHERE PartNumber = @PartNumber AND InvoiceNumber = @InvoiceNumber";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvQty", InvQty);
                    cmd.Parameters.AddWithValue("@ConsQty", ConsQty);
                    cmd.Parameters.AddWithValue("@PartNumber", PNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        ///     Check whether the invoice sold at a consignment price or selling price
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        public static bool GetInvoiceLineIsConsignment(string InvoiceNumber, string ItemCode)
        {
            // Stays false when no line matches, when the column is NULL, or when a SqlException is
            // swallowed.
            bool Consignment = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string sqlsc = "SELECT IsConsignment " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = cmd.ExecuteReader();
                    // If several lines share the invoice and part number, each row overwrites the
                    // result, so the last row read decides it.
                    while (rd.Read())
                    {
                        if (!(rd.GetValue(0) == DBNull.Value))
                        {
                            // Convert.ToBoolean accepts a bool or a numeric value, and any nonzero
                            // number gives true.
                            Consignment = Convert.ToBoolean(rd.GetValue(0));
                        }
                    }
                }
            }
            catch (SqlException)
            {
            }

            return Consignment;
        }

        /// <summary>
        /// Returns Invoice Consignment Quantity
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static double GetInvoiceConsQty(string InvoiceNumber, string ItemCode)
        {
            // Returns 0 when no line matches or a SqlException is swallowed.
            double ConsQty = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string sqlsc = "SELECT ConsQty " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        ConsQty = Convert.ToDouble(rd.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return ConsQty;
        }

        /// <summary>
        /// Returns Invoice Total Quantity
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static double GetInvoiceInvQty(string InvoiceNumber, string ItemCode)
        {
            // Stays 0 when no invoice line matches the invoice and part number pair.
            double qty = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string sqlsc = "SELECT InvQty " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        // Same string round-trip as GetInvoiceConsQty: a NULL InvQty throws
                        // FormatException to the caller, and the last matching row wins.
                        qty = Convert.ToDouble(rd.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return qty;
        }

        /// <summary>
        /// Returns the per-unit invoice cost recorded in Consignments for one invoice and part. It
        /// considers only rows whose DocType is INVOICE.
        /// </summary>
        public static double GetConsInvoiceUnitCost(string InvoiceNumber, string ItemCode)
        {
            double InvoiceCost = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // The division happens in SQL. For example, InvCost 50 and TransQty 4 give
                    // 12.5 when the columns are decimal or floating types. A TransQty of 0 makes
                    // SQL Server raise a divide-by-zero error, which arrives as a swallowed
                    // SqlException and leaves the result at 0 if no row was read before it.
                    string sqlsc = "SELECT InvCost/TransQty FROM Consignments " + "WHERE  DocumentNo = @DocumentNo AND PartNumber  = @PartNumber " +
                                                                                    "AND DocType = 'INVOICE'";
                    SqlCommand cmd = new SqlCommand(sqlsc, conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DocumentNo", InvoiceNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        // Each matching row replaces the previous value, so with several INVOICE
                        // rows for the same document and part, the last one read is returned.
                        InvoiceCost = Convert.ToDouble(rd.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return InvoiceCost;
        }




        #endregion

        #region Get

        /// <summary>
        /// Lists one supplier's consignment usage rows whose Paid flag equals the argument. For
        /// DocType.INVOICE it returns both INVOICE and CREDIT rows, so credits appear alongside
        /// sales. Any other DT value skips the query and returns an empty list.
        /// </summary>
        public static List<ConsignmentTable> GetConsignmentUsageInfo(string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Only the INVOICE case is handled. The list created above is what callers
                    // receive for every other document type.
                    if (DT == DocType.INVOICE)
                    {
                        // ToList runs the query while the data context is still open, so the
                        // returned entities can be read after DB is disposed.
                        Cnsgn = (from C in DB.ConsignmentTables
                                 where C.SupplierNumber == SupplierNumber && (C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.Paid == Paid
                                 select C).ToList();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace, so LINQ and
                // connection errors reach the caller unchanged, unlike the ADO.NET methods above.
                throw;
            }

            return Cnsgn;
        }


        /// <summary>
        /// Returns the paid INVOICE and CREDIT rows grouped under one consignment invoice number,
        /// the reverse lookup of GetConsignmentUsageInfo called with Paid true.
        /// </summary>
        public static List<ConsignmentTable> GetConsignmentUsageInfoLines (string ConsInvNumber)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // The query is executed by ToList inside the using block, before the context
                    // is disposed. An empty list means no paid rows carry that number.
                    Cnsgn = (from C in DB.ConsignmentTables
                             where C.ConsInvNo == ConsInvNumber && (C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.Paid == true
                             select C).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }



        #endregion

        #region Consignment Totals
        #endregion

        #region Consignment Report


        #endregion

        #region Calculations
        #endregion
    }
}
