using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace EldaRia
{
    public static class Consignment
    {
        #region Inserts
        public enum DocType
        {
            INVOICE,
            GRV,
            CREDIT,
            CONSINV,
            TRANSFER,
            PAYMENT,
            CCV
        }

        /// <summary>
        ///     Inserts a consignment transaction. Uses the given connection,
        ///     or opens and closes its own when none is given.
        /// </summary>
        public static void InsertConsignments(string documentNo, DocType docT, string partNumber, double transQty, 
                                              double unitCostPrice, double transTotal, string destination, 
                                              string supplierNumber, string warehouse, double invCost, string consInvNo,
                                              bool isInterBranch, string branchCodeFrom, string branchCodeTo, 
                                              string aliasItemcode, SqlConnection externalConn = null)
        {
            // A caller-supplied connection is used as given and never closed here, so the caller
            // can share one connection across several inserts. Only a connection opened here is
            // disposed.
            SqlConnection con = externalConn;
            bool ownConnection = false;
            try
            {
                if (con == null)
                {
                    string cnstr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    con = new SqlConnection(cnstr);
                    con.Open();
                    ownConnection = true;
                }

                string joinSql = "INSERT INTO Consignments " +
                                 "(DocumentNo, DocType, TransDate, PartNumber, TransQty, UnitCostPrice, TransTotal, " +
                                 "Destination, SupplierNumber, Warehouse, InvCost, ConsInvNo, ConsInvDate, " +
                                 "IsInterBranch, BranchCodeFrom, BranchCodeTo, AliasItemcode)" +
                                 "VALUES " +
                                 "(@DocumentNo, @DocType, GETDATE(), @PartNumber, @TransQty, @UnitCostPrice, @TransTotal, " +
                                 "@Destination, @SupplierNumber, @Warehouse, @InvCost, @ConsInvNo, GETDATE(), " +
                                 "@IsInterBranch, @BranchCodeFrom, @BranchCodeTo, @AliasItemcode)";

                using (SqlCommand cmd2 = new SqlCommand(joinSql, con))
                {
                    cmd2.Parameters.AddWithValue("@DocumentNo", documentNo);
                    // The enum name is stored as text, for example "GRV"; the queries in this
                    // class compare DocType against these exact strings, so renaming a member
                    // would break them.
                    cmd2.Parameters.AddWithValue("@DocType", docT.ToString());
                    cmd2.Parameters.AddWithValue("@PartNumber", partNumber);
                    cmd2.Parameters.AddWithValue("@TransQty", transQty);
                    cmd2.Parameters.AddWithValue("@UnitCostPrice", unitCostPrice);
                    cmd2.Parameters.AddWithValue("@TransTotal", transTotal);
                    // Null strings are stored as empty strings rather than NULL, so readers in
                    // this class compare against "" and never need to check for DBNull.
                    cmd2.Parameters.AddWithValue("@Destination", destination ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@SupplierNumber", supplierNumber ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@Warehouse", warehouse ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@InvCost", invCost);
                    cmd2.Parameters.AddWithValue("@ConsInvNo", consInvNo ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@IsInterBranch", isInterBranch ? 1 : 0);
                    cmd2.Parameters.AddWithValue("@BranchCodeFrom", branchCodeFrom ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@BranchCodeTo", branchCodeTo ?? string.Empty);
                    cmd2.Parameters.AddWithValue("@AliasItemcode", aliasItemcode ?? string.Empty);
                    cmd2.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (ownConnection && con != null)
                    con.Dispose();
            }
        }
        #endregion

        #region Deletes
        /// <summary>
        /// Removes every consignment row with this document number, whatever its DocType or part.
        /// SQL errors are swallowed, so a failed delete goes unnoticed.
        /// </summary>
        public static void DeleteConsignmentsInvoice(string InvoiceNo)
        {
            // Reloading the connectionStrings section on every call picks up changes to the config
            // file without a restart.
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    string sqlsc = "DELETE FROM Consignments WHERE DocumentNo = @DocumentNo";
                    SqlCommand nd = new SqlCommand(sqlsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@DocumentNo", InvoiceNo ?? string.Empty);
                    nd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        public static void DeleteConsignmentsGRVItem(string GRVNumber, string Itemcode)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    string sqlsc = "DELETE FROM Consignments WHERE DocumentNo = @DocumentNo AND PartNumber = @PartNumber";
                    SqlCommand nd = new SqlCommand(sqlsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@DocumentNo", GRVNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@PartNumber", Itemcode ?? string.Empty);
                    nd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }
        #endregion

        #region Get Item Supplier Number

        /// <summary>
        /// Gets the supplier number from Consignments GRV for a given item.
        /// </summary>
        public static string GetItemSupplierNumber(string itemCode, SqlConnection externalConn = null)
        {
            string supplierNumber = "";

            SqlConnection con = externalConn;
            bool ownConnection = false;

            try
            {
                if (con == null)
                {
                    string cnstr = ConfigurationManager.ConnectionStrings[
                        "melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    con = new SqlConnection(cnstr);
                    con.Open();
                    ownConnection = true;
                }

                string joinsc = "SELECT SupplierNumber " +
                                "FROM Consignments " +
                                "WHERE PartNumber = @ItemCode AND DocType = 'GRV'";

                using (SqlCommand nd = new SqlCommand(joinsc, con))
                {
                    nd.Parameters.AddWithValue("@ItemCode", itemCode);
                    using (SqlDataReader rd = nd.ExecuteReader())
                    {
                        // When an item has several GRV rows, the supplier from the last row read
                        // is returned, and the query has no order. It returns "" when there is no
                        // GRV. A NULL SupplierNumber makes GetString throw.
                        while (rd.Read())
                        {
                            supplierNumber = rd.GetString(0);
                        }
                    }
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                if (ownConnection && con != null)
                    con.Dispose();
            }

            return supplierNumber;
        }

        #endregion

        #region Update

        /// <summary>
        /// Sets the flag on every line of the invoice with this part number, so duplicate lines for
        /// one part all change together. SQL errors are swallowed.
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
                    SqlCommand nd = new SqlCommand(sqlsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@IsConsignment", IsConsignment);
                    nd.Parameters.AddWithValue("@PartNumber", PNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    nd.ExecuteNonQuery();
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
                    string sqlsc = "UPDATE InvoiceLine " +
                                   "SET InvQty = @InvQty , ConsQty = @ConsQty " +
                                   "WHERE PartNumber = @PartNumber AND InvoiceNumber = @InvoiceNumber";
                    SqlCommand nd = new SqlCommand(sqlsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@InvQty", InvQty);
                    nd.Parameters.AddWithValue("@ConsQty", ConsQty);
                    nd.Parameters.AddWithValue("@PartNumber", PNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    nd.ExecuteNonQuery();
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
            bool Consignment = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string joinsc = "SELECT IsConsignment " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand nd = new SqlCommand(joinsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = nd.ExecuteReader();
                    // If there are several matching lines, the last one read decides; a NULL flag
                    // leaves the result false. SQL errors also give false.
                    while (rd.Read())
                    {
                        if (!(rd.GetValue(0) == DBNull.Value))
                        {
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
            double ConsQty = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string joinsc = "SELECT ConsQty " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand nd = new SqlCommand(joinsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = nd.ExecuteReader();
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
            double qty = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // Create a SqlCommand object and pass the constructor the connection string and the query string.
                    string joinsc = "SELECT InvQty " + "FROM InvoiceLine " +
                                                              "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber  = @PartNumber";
                    SqlCommand nd = new SqlCommand(joinsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = nd.ExecuteReader();
                    while (rd.Read())
                    {
                        // As with ConsQty, a NULL InvQty throws FormatException here; only a
                        // SqlException is caught and turned into 0.
                        qty = Convert.ToDouble(rd.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return qty;
        }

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
                    // Per-unit invoice cost is InvCost / TransQty, for example 120 / 3 = 40. A
                    // TransQty of zero makes SQL Server raise a divide-by-zero error; that
                    // SqlException is swallowed and 0 is returned. If more than one row matches,
                    // the last one read wins.
                    string joinsc = "SELECT InvCost/TransQty FROM Consignments " + "WHERE  DocumentNo = @DocumentNo AND PartNumber  = @PartNumber " +
                                                                                    "AND DocType = 'INVOICE'";
                    SqlCommand nd = new SqlCommand(joinsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@DocumentNo", InvoiceNumber ?? string.Empty);
                    nd.Parameters.AddWithValue("@PartNumber", ItemCode ?? string.Empty);
                    SqlDataReader rd = nd.ExecuteReader();
                    while (rd.Read())
                    {
                        InvoiceCost = Convert.ToDouble(rd.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {
            }

            return InvoiceCost;
        }

        /// <summary>
        ///     Marks a consignment invoice as paid
        /// </summary>
        /// <param name="ConsInvoiceNumber"></param>
        public static void UpdateConsignmentInvoicePaid(string ConsInvoiceNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string constr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(constr))
                {
                    conn.Open();
                    // This filters only on DocumentNo, so every row sharing that number is marked
                    // paid, whatever its DocType or part.
                    string sqlsc = "UPDATE Consignments SET " +
                                    "Paid = 1 " +
                                    "WHERE DocumentNo = @DocumentNo";
                    SqlCommand nd = new SqlCommand(sqlsc, conn);
                    nd.CommandType = CommandType.Text;
                    nd.Parameters.AddWithValue("@DocumentNo", ConsInvoiceNumber ?? string.Empty);
                    nd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }
        }

        public static List<ConsPN> GetConsignmentTotals(string SupplierNumber)
        {
            List<ConsPN> CPN = new List<ConsPN>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    CPN = (from C in DB.ConsignmentTables
                          where C.SupplierNumber == SupplierNumber && C.DocType == "GRV"
                          join I in DB.Inventories on C.PartNumber equals I.PartNumber
                          select new ConsPN
                          {
                              PartNumber = C.PartNumber,
                              ConsOHQty = I.ConsOHQty,
                              LastReceivedCost = (double)C.UnitCostPrice
                          }).ToList();

                    // Only distinct items
                    CPN = CPN.GroupBy(x => x.PartNumber).Select(x => x.FirstOrDefault()).ToList();

                }
            }
            catch (Exception)
            {

                throw;
            }

            return CPN;
        }

        public static void UpdateUsageInvPaid(string SupplierNumber, string ConsInvNumber)
        {
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Every unpaid INVOICE and CREDIT row for the supplier is marked paid and
                    // stamped with the consignment invoice number in one statement, whatever its
                    // date. GetConsignmentUsageInfoLines later finds these rows by that number.
                    // The {0} and {1} placeholders are sent as parameters by ExecuteCommand.
                    // Errors are swallowed, so a failed update gives no sign to the caller.
                    DB.ExecuteCommand("UPDATE Consignments SET Paid = 1, ConsInvNo = {0} " +
                                      "WHERE SupplierNumber = {1} AND Paid = 0 " +
                                      "AND (DocType = 'INVOICE' OR DocType = 'CREDIT')",
                                      ConsInvNumber ?? string.Empty, SupplierNumber ?? string.Empty);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Get
        public static List<ConsignmentTable> GetConsignmentInfo(DateTime DateFrom, DateTime DateTo, string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Asking for INVOICE also brings back CREDIT rows, so usage is reported net of
                    // credits. Other types match only themselves.
                    if (DT == DocType.INVOICE)
                    {
                        Cnsgn = (from C in DB.ConsignmentTables
                                 where C.TransDate >= DateFrom && C.TransDate <= DateTo && C.SupplierNumber == SupplierNumber && (C.DocType == DT.ToString() || C.DocType == "CREDIT") && C.Paid == Paid
                                 select C).ToList();
                    }
                    else
                    {
                        Cnsgn = (from C in DB.ConsignmentTables
                                 where C.TransDate >= DateFrom && C.TransDate <= DateTo && C.SupplierNumber == SupplierNumber && C.DocType == DT.ToString() && C.Paid == Paid
                                 select C).ToList();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static List<ConsignmentTable> GetConsignmentUsageInfo(string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Only INVOICE is handled; any other DocType returns an empty list.
                    if (DT == DocType.INVOICE)
                    {
                        Cnsgn = (from C in DB.ConsignmentTables
                                 where C.SupplierNumber == SupplierNumber && (C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.Paid == Paid
                                 select C).ToList();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static ConsignmentTable GetConsignmentUsageInfoHeader(string ConsInvNumber)
        {
            ConsignmentTable Cnsgn = new ConsignmentTable();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Gives null when no row has this DocumentNo; the empty object created above
                    // is replaced, not kept.
                    Cnsgn = (from C in DB.ConsignmentTables
                             where C.DocumentNo == ConsInvNumber
                             select C).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static List<ConsignmentTable> GetConsignmentUsageInfoLines (string ConsInvNumber)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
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

        public static List<ConsignmentTable> GetConsignmentGRV(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Results are ordered by TransDate so callers get the GRVs in the order they
                    // were received. DateFrom is inclusive, and there is no upper date bound.
                    Cnsgn = (from C in DB.ConsignmentTables
                             where C.DocType == "GRV" && C.SupplierNumber == SupplierNumber && C.PartNumber == PartNumber && C.TransDate >= DateFrom
                             orderby C.TransDate
                             select C).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static List<ConsignmentTable> GetConsignmentInvoice(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    Cnsgn = (from C in DB.ConsignmentTables
                             where C.DocType == "INVOICE" && C.SupplierNumber == SupplierNumber && C.PartNumber == PartNumber && C.TransDate >= DateFrom
                             orderby C.TransDate
                             select C).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static List<ConsignmentTable> GetConsignmentCredits(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> Cnsgn = new List<ConsignmentTable>();

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    Cnsgn = (from C in DB.ConsignmentTables
                             where C.DocType == "CREDIT" && C.SupplierNumber == SupplierNumber && C.PartNumber == PartNumber && C.TransDate >= DateFrom
                             orderby C.TransDate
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
        /// <summary>
        /// A per-item summary for a supplier: the consignment quantity on hand from Inventory, and
        /// the cost from one GRV row.
        /// </summary>
        public class ConsPN
        {
            public string PartNumber { get; set; }
            public double ConsOHQty { get; set; }
            public double LastReceivedCost { get; set; }
        }
        #endregion

        #region Consignment Report
        /// <summary>
        /// One row of the usage report per item. ItemCost is the inventory pack cost, UnitCost is
        /// that cost divided by Units, and CurrentMarkUp is a percentage with tax taken out.
        /// </summary>
        public class ConsignmentReport
        {
            public string Itemcode { get; set; }
            public string AliasItemcode { get; set; }
            public string Description { get; set; }
            public string InvType { get; set; }
            public double TransQty { get; set; }
            public double ItemCost { get; set; }
            public double TransTotal { get; set; }
            public double Units { get; set; }
            public double TotalUnits { get; set; }
            public double UnitCost { get; set; }
            public double CurrentSelling { get; set; }
            public double CurrentMarkUp { get; set; }
            public double SuggestedRetail { get; set; }
        }

        public static List<ConsignmentReport> GetConsignmentUsageInfoNew(string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentReport> Cnsgn = new List<ConsignmentReport>();
            List<MelvinixAccount.Classes.TaxTypes.TaxType> TT = new List<MelvinixAccount.Classes.TaxTypes.TaxType>();
            TT = melvinix.PubClass.MyTaxTypes;
            
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    if (DT == DocType.INVOICE)
                    {
                        // Rows are grouped by item together with the inventory cost, units and
                        // price, so each item gives one report line with its quantities summed.
                        // Costs come from the current Inventory LastReceivedCost, not from the
                        // cost stored on each consignment row. CREDIT rows are added into the same
                        // sum, so their TransQty sign decides whether they reduce the total.
                        // Example: TransQty rows 3 and 2 with LastReceivedCost 40 give TransQty 5
                        // and TransTotal 200.
                        Cnsgn = (from C in DB.ConsignmentTables
                                 join I in DB.Inventories on C.PartNumber equals I.PartNumber
                                 where C.SupplierNumber == SupplierNumber && (C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.Paid == Paid
                                 && C.IsInterBranch == false
                                 group C by new { C.PartNumber, C.AliasItemcode, I.Description, I.InventoryType, I.LastReceivedCost, I.Units, I.UnitPrice } into CGroup
                                 select new ConsignmentReport
                                 {
                                     Itemcode = CGroup.Key.PartNumber,
                                     AliasItemcode = CGroup.Key.AliasItemcode,
                                     Description = CGroup.Key.Description,
                                     InvType = CGroup.Key.InventoryType,
                                     ItemCost = (double)CGroup.Key.LastReceivedCost,
                                     Units = (double)CGroup.Key.Units,
                                     TotalUnits = (double)CGroup.Key.Units * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                     TransQty = Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                     TransTotal = (double)CGroup.Key.LastReceivedCost * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                     UnitCost = (double)CGroup.Key.LastReceivedCost / (double)CGroup.Key.Units,
                                     CurrentSelling = (double)CGroup.Key.UnitPrice,
                                     CurrentMarkUp = 0,
                                     SuggestedRetail = (double)CGroup.Key.UnitPrice
                                 }).ToList();

                        foreach (ConsignmentReport cr in Cnsgn)
                        {
                            double TaxPerc = Convert.ToDouble(InventoryDLLINQ.GetItemTAXPercentage(cr.Itemcode, TT));
                            // Markup is worked out on the selling price with tax taken off,
                            // against ItemCost, as a percentage rounded to 2 places. Example:
                            // selling 115, tax 15%, cost 80 gives 115 / 1.15 = 100, then (100 -
                            // 80) / 80 * 100 = 25.00. A zero ItemCost divides by zero in double
                            // arithmetic, which gives Infinity or NaN rather than an exception.
                            if (TaxPerc > 0)
                                cr.CurrentMarkUp = Math.Round(Convert.ToDouble((cr.CurrentSelling / ((TaxPerc / 100) + 1) - Convert.ToDouble(cr.ItemCost)) / Convert.ToDouble(cr.ItemCost) * 100), 2);
                            else
                                cr.CurrentMarkUp = Math.Round(Convert.ToDouble((cr.CurrentSelling - Convert.ToDouble(cr.ItemCost)) / Convert.ToDouble(cr.ItemCost) * 100), 2);

                            // UnitCost is rounded only after the markup has been worked out, and
                            // the markup uses ItemCost, so the rounding does not change it.
                            cr.UnitCost = Math.Round(cr.UnitCost, 2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }

        public static List<ConsignmentReport> GetConsignmentUsageInfoLinesNew(string ConsInvNumber)
        {
            List<ConsignmentReport> Cnsgn = new List<ConsignmentReport>();
            List<MelvinixAccount.Classes.TaxTypes.TaxType> TT = new List<MelvinixAccount.Classes.TaxTypes.TaxType>();
            TT = melvinix.PubClass.MyTaxTypes;

            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Unlike the unpaid report, this keeps inter-branch rows and does not filter
                    // on Paid; every INVOICE or CREDIT row stamped with this ConsInvNo is
                    // included.
                    Cnsgn = (from C in DB.ConsignmentTables
                             join I in DB.Inventories on C.PartNumber equals I.PartNumber
                             where C.ConsInvNo == ConsInvNumber && (C.DocType == "INVOICE" || C.DocType == "CREDIT")
                             group C by new { C.PartNumber, C.AliasItemcode, I.Description, I.InventoryType, I.LastReceivedCost, I.Units, I.UnitPrice } into CGroup
                             select new ConsignmentReport
                             {
                                 Itemcode = CGroup.Key.PartNumber,
                                 AliasItemcode = CGroup.Key.AliasItemcode,
                                 Description = CGroup.Key.Description,
                                 InvType = CGroup.Key.InventoryType,
                                 ItemCost = (double)CGroup.Key.LastReceivedCost,
                                 Units = (double)CGroup.Key.Units,
                                 TotalUnits = (double)CGroup.Key.Units * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                 TransQty = Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                 TransTotal = (double)CGroup.Key.LastReceivedCost * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                 UnitCost = (double)CGroup.Key.LastReceivedCost / (double)CGroup.Key.Units,
                                 CurrentSelling = (double)CGroup.Key.UnitPrice,
                                 CurrentMarkUp = 0,
                                 SuggestedRetail = (double)CGroup.Key.UnitPrice
                             }).ToList();

                    foreach (ConsignmentReport cr in Cnsgn)
                    {
                        double TaxPerc = Convert.ToDouble(InventoryDLLINQ.GetItemTAXPercentage(cr.Itemcode, TT));
                        if (TaxPerc > 0)
                            cr.CurrentMarkUp = Math.Round(Convert.ToDouble((cr.CurrentSelling / ((TaxPerc / 100) + 1) - Convert.ToDouble(cr.ItemCost)) / Convert.ToDouble(cr.ItemCost) * 100), 2);
                        else
                            cr.CurrentMarkUp = Math.Round(Convert.ToDouble((cr.CurrentSelling - Convert.ToDouble(cr.ItemCost)) / Convert.ToDouble(cr.ItemCost) * 100), 2);

                        cr.UnitCost = Math.Round(cr.UnitCost, 2);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cnsgn;
        }
        #endregion

        #region Calculations
        public static double GetSupplierItemConsQty(string ItemCode, string Supplier)
        {
            double ConsQty = 0;
            double GRVQty = 0;
            double InvQty = 0;

            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // On-hand consignment quantity is all GRV quantity minus all INVOICE quantity for
                // this item and supplier; CREDIT, TRANSFER and other document types are not
                // counted. Part and supplier numbers are compared trimmed and upper-cased, so "ab1
                // " matches "AB1". Example: GRVs of 10 and 5 with invoices of 4 give 11.
                if (DB.ConsignmentTables.Any(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim()
                                            && x.DocType == "GRV")
                   )
                {
                    // The Any check comes first so that Sum runs only when rows exist; summing an
                    // empty set through LINQ to SQL comes back as SQL NULL rather than zero, and
                    // the quantity stays 0 when nothing matches.
                    GRVQty = (from x in DB.ConsignmentTables
                              where x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim()
                                            && x.DocType == "GRV"
                              select x.TransQty).Sum();
                }

                if (DB.ConsignmentTables.Any(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim()
                                                                    && x.DocType == "INVOICE")
                       )
                {
                    InvQty = (from x in DB.ConsignmentTables
                              where x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() && x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim()
                                                                    && x.DocType == "INVOICE"
                              select x.TransQty).Sum();
                }

                // A null ItemCode or Supplier throws on ToUpper before any query runs, and nothing
                // in this method catches it.
                ConsQty = GRVQty - InvQty;
            }

            return ConsQty;
        }
        #endregion
    }
}
