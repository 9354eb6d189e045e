/*
 * Reads and writes a Consignments table, where each row is one stock movement tagged with a
 * DocType name. Inserts, deletes and supplier lookups use plain ADO.NET commands and can run on a
 * caller's open connection, which they then leave open. Reports and per-item queries each create
 * their own MelvinixDataContext and dispose it before returning lists that are already loaded.
 * INVOICE and CREDIT rows are usage: they are grouped into supplier reports, and
 * UpdateUsageInvPaid stamps them paid under a usage invoice number that
 * GetConsignmentUsageInfoLinesNew later reads back. The quantity still held on consignment is the
 * GRV total minus the INVOICE total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Linq;

namespace EldaRia
{
    public static partial class Consignment
    {
        /// <summary>
        /// Members are stored as their names through ToString() and matched the same way in every
        /// query, so renaming a member changes the text written and stops it matching existing
        /// rows.
        /// </summary>
        public enum DocType
        {
            INVOICE,
            GRV,
            CREDIT,
            CONSINV,
            TRANSFER,
            PAYMENT,
            CCV,
            IBT,
            IBTCons
        }

        /// <summary>
        /// Adds one movement row. When externalConn is given, the insert runs on it and the caller
        /// keeps ownership. Otherwise a connection is opened from DbConfig.MainConnectionString and
        /// disposed in finally. The server's GETDATE() fills both TransDate and ConsInvDate, so
        /// callers cannot backdate a row.
        /// </summary>
        public static void InsertConsignments(string documentNo, Consignment.DocType docT, string partNumber, double transQty, double unitCostPrice, double transTotal, string destination, string supplierNumber, string warehouse, double invCost, string consInvNo, bool isInterBranch, string branchCodeFrom, string branchCodeTo, string aliasItemcode, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            // Records whether this method created the connection, so finally disposes only a
            // connection it owns.
            bool opened = false;
            try
            {
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    opened = true;
                }
                using (SqlCommand command = new SqlCommand(
                    @"INSERT INTO Consignments 
                       (DocumentNo, DocType, TransDate, PartNumber, TransQty, UnitCostPrice, TransTotal, 
                        Destination, SupplierNumber, Warehouse, InvCost, ConsInvNo, ConsInvDate, 
                        IsInterBranch, BranchCodeFrom, BranchCodeTo, AliasItemcode)
                       VALUES 
                       (@DocumentNo, @DocType, GETDATE(), @PartNumber, @TransQty, @UnitCostPrice, @TransTotal, 
                        @Destination, @SupplierNumber, @Warehouse, @InvCost, @ConsInvNo, GETDATE(), 
                        @IsInterBranch, @BranchCodeFrom, @BranchCodeTo, @AliasItemcode)", conn))
                {
                    command.Parameters.AddWithValue("@DocumentNo", documentNo);
                    // Stores the enum name, e.g. DocType.GRV becomes "GRV", which is the text
                    // every query in this class compares against.
                    command.Parameters.AddWithValue("@DocType", docT.ToString());
                    command.Parameters.AddWithValue("@PartNumber", partNumber);
                    command.Parameters.AddWithValue("@TransQty", transQty);
                    command.Parameters.AddWithValue("@UnitCostPrice", unitCostPrice);
                    command.Parameters.AddWithValue("@TransTotal", transTotal);
                    // Optional text fields that are null are written as empty strings.
                    command.Parameters.AddWithValue("@Destination", destination ?? string.Empty);
                    command.Parameters.AddWithValue("@SupplierNumber", supplierNumber ?? string.Empty);
                    command.Parameters.AddWithValue("@Warehouse", warehouse ?? string.Empty);
                    command.Parameters.AddWithValue("@InvCost", invCost);
                    command.Parameters.AddWithValue("@ConsInvNo", consInvNo ?? string.Empty);
                    // The flag is sent as the integer 1 or 0.
                    command.Parameters.AddWithValue("@IsInterBranch", isInterBranch ? 1 : 0);
                    command.Parameters.AddWithValue("@BranchCodeFrom", branchCodeFrom ?? string.Empty);
                    command.Parameters.AddWithValue("@BranchCodeTo", branchCodeTo ?? string.Empty);
                    command.Parameters.AddWithValue("@AliasItemcode", aliasItemcode ?? string.Empty);
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                // A caller's connection is never closed here, even when the insert throws.
                if (opened && conn != null) conn.Dispose();
            }
        }

        /// <summary>
        /// Removes every row with this document number and part, whatever its DocType. With a
        /// shared connection the delete goes through SharedConnection.Execute and returns. Without
        /// one it goes through Db.TryExecute.
        /// </summary>
        public static void DeleteConsignmentsGRVItem(string GRVNumber, string Itemcode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "DELETE FROM Consignments WHERE DocumentNo = @GRVNumber AND PartNumber = @Itemcode",
                    new { GRVNumber, Itemcode });
                return;
            }
            Db.TryExecute("DELETE FROM Consignments WHERE DocumentNo = @GRVNumber AND PartNumber = @Itemcode",
                Db.Text("@GRVNumber", GRVNumber), Db.Text("@Itemcode", Itemcode));
        }

        /// <summary>
        /// Returns the supplier recorded on GRV rows for the item, or "" when there are none. Each
        /// row read overwrites str, so with several GRV rows the last one returned wins. The query
        /// has no ORDER BY, so the server decides which row that is. A NULL SupplierNumber makes
        /// GetString throw.
        /// </summary>
        public static string GetItemSupplierNumber(string itemCode, SqlConnection externalConn = null)
        {
            string supplierNumber = "";
            SqlConnection conn = externalConn;
            bool opened = false;
            try
            {
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    opened = true;
                }
                using (SqlCommand command = new SqlCommand(
                    @"SELECT SupplierNumber 
                       FROM Consignments 
                       WHERE PartNumber = @ItemCode AND DocType = 'GRV'", conn))
                {
                    command.Parameters.AddWithValue("@ItemCode", itemCode);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            supplierNumber = reader.GetString(0);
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
                if (opened && conn != null) conn.Dispose();
            }
            return supplierNumber;
        }

        /// <summary>
        /// Sets Paid on every row whose DocumentNo matches, whatever its DocType. This matches on
        /// DocumentNo, not on the ConsInvNo column that UpdateUsageInvPaid fills.
        /// </summary>
        public static void UpdateConsignmentInvoicePaid(string ConsInvoiceNumber)
        {
            Db.TryExecute("UPDATE Consignments SET Paid = 1 WHERE DocumentNo = @ConsInvoiceNumber",
                Db.Text("@ConsInvoiceNumber", ConsInvoiceNumber));
        }

        /// <summary>
        /// Lists one entry per part that has a GRV row for the supplier, with the on-hand
        /// consignment quantity taken from Inventory.
        /// </summary>
        public static List<ConsPN> GetConsignmentTotals(string SupplierNumber)
        {
            List<ConsPN> List = new List<ConsPN>();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List = (from C in context.ConsignmentTables
                                    join I in context.Inventories on C.PartNumber equals I.PartNumber
                                    where C.SupplierNumber == SupplierNumber &&
                                    C.DocType == "GRV"
                                    select new ConsPN()
                                    {
                                        PartNumber = C.PartNumber,
                                        ConsOHQty = I.ConsOHQty,
                                        LastReceivedCost = C.UnitCostPrice
                                    }).ToList();

                    // The grouping runs in memory after ToList and keeps the first row per part as
                    // the query returned it. With GRVs for part A at costs 10 and 12, only one
                    // entry for A remains. Its LastReceivedCost is whichever row came first, since
                    // the query has no ordering.
                    List = List.GroupBy(x => x.PartNumber).Select(x => x.FirstOrDefault()).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return List;
        }

        /// <summary>
        /// Marks all of the supplier's unpaid INVOICE and CREDIT rows as paid and writes
        /// ConsInvNumber into their ConsInvNo. Rows already paid keep their old invoice number.
        /// </summary>
        public static void UpdateUsageInvPaid(string SupplierNumber, string ConsInvNumber)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // ExecuteCommand turns {0} and {1} into SQL parameters, so the values are not
                    // spliced into the text.
                    context.ExecuteCommand("UPDATE Consignments SET Paid = 1, ConsInvNo = {0}" +
                        " WHERE SupplierNumber = {1} AND Paid = 0 " +
                        "AND (DocType = 'INVOICE' OR DocType = 'CREDIT')",
                        ConsInvNumber ?? string.Empty, SupplierNumber ?? string.Empty);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists one supplier's rows of one type within an inclusive date range, filtered by paid
        /// state.
        /// </summary>
        public static List<ConsignmentTable> GetConsignmentInfo(DateTime DateFrom, DateTime DateTo, string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentTable> List = new List<ConsignmentTable>();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    switch (DT)
                    {
                        // An INVOICE request also returns CREDIT rows, because both count as
                        // usage.
                        case DocType.INVOICE:
                            // TransDate carries a time from GETDATE(), so a DateTo at midnight
                            // leaves out rows entered later on that day.
                            List = context.ConsignmentTables.Where(x => x.TransDate >= DateFrom &&
                                x.TransDate <= DateTo && x.SupplierNumber == SupplierNumber && (x.DocType == DT.ToString() || x.DocType == DocType.CREDIT.ToString())
                                && x.Paid == Paid).ToList();
                            break;
                        // Every other type is matched exactly.
                        default:
                            List = context.ConsignmentTables.Where(x => x.TransDate >= DateFrom &&
                                x.TransDate <= DateTo && x.SupplierNumber == SupplierNumber && x.DocType == DT.ToString()
                                && x.Paid == Paid).ToList();
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return List;
        }

        /// <summary>
        /// Returns the first row whose DocumentNo equals the given number, or null when none
        /// exists. The new ConsignmentTable created first is always replaced.
        /// </summary>
        public static ConsignmentTable GetConsignmentUsageInfoHeader(string ConsInvNumber)
        {
            ConsignmentTable consignmentTable = new ConsignmentTable();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    consignmentTable = context.ConsignmentTables.Where(x => x.DocumentNo == ConsInvNumber).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return consignmentTable;
        }

        /// <summary>
        /// Lists the supplier's GRV rows for one part from DateFrom on, oldest first. The next two
        /// methods do the same for INVOICE and CREDIT rows.
        /// </summary>
        public static List<ConsignmentTable> GetConsignmentGRV(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> List = new List<ConsignmentTable>();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List = context.ConsignmentTables.Where(x => x.DocType == DocType.GRV.ToString()
                        && x.SupplierNumber == SupplierNumber && x.PartNumber == PartNumber
                        && x.TransDate >= DateFrom).OrderBy(x => x.TransDate).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return List;
        }

        public static List<ConsignmentTable> GetConsignmentInvoice(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> List = new List<ConsignmentTable>();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List = context.ConsignmentTables.Where(x => x.DocType == DocType.INVOICE.ToString()
                        && x.SupplierNumber == SupplierNumber && x.PartNumber == PartNumber
                        && x.TransDate >= DateFrom).OrderBy(x => x.TransDate).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return List;
        }

        public static List<ConsignmentTable> GetConsignmentCredits(string SupplierNumber, string PartNumber, DateTime DateFrom)
        {
            List<ConsignmentTable> List = new List<ConsignmentTable>();
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List = context.ConsignmentTables.Where(x => x.DocType == DocType.CREDIT.ToString()
                        && x.SupplierNumber == SupplierNumber && x.PartNumber == PartNumber
                        && x.TransDate >= DateFrom).OrderBy(x => x.TransDate).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return List;
        }

        /// <summary>
        /// Builds the supplier's usage report. Only DocType.INVOICE produces lines, and any other
        /// DT returns an empty list. Interbranch rows are left out, and the Paid argument chooses
        /// settled or open usage.
        /// </summary>
        public static List<ConsignmentReport> GetConsignmentUsageInfoNew(string SupplierNumber, DocType DT, bool Paid)
        {
            List<ConsignmentReport> list = new List<ConsignmentReport>();
            List<TaxType> taxTypes = new List<TaxType>();
            // The session tax types are read once and passed to each per-item tax lookup below.
            taxTypes = AppSession.TaxTypes;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    switch (DT)
                    {
                        case DocType.INVOICE:
                            // INVOICE and CREDIT quantities are summed together as stored, into
                            // one line per item.
                            list = (from C in context.ConsignmentTables
                                    join I in context.Inventories on C.PartNumber equals I.PartNumber
                                    where C.SupplierNumber == SupplierNumber &&
                                    (C.DocType == DocType.INVOICE.ToString() || C.DocType == DocType.CREDIT.ToString())
                                    && C.Paid == Paid && C.IsInterBranch == false
                                    group C by new
                                    {
                                        // The key includes the alias and the Inventory fields. An
                                        // item whose rows carry two different AliasItemcode values
                                        // therefore gives two lines.
                                        C.PartNumber,
                                        C.AliasItemcode,
                                        I.Description,
                                        I.InventoryType,
                                        I.LastReceivedCost,
                                        I.Units,
                                        I.UnitPrice
                                    }
                        into CGroup
                                    select new ConsignmentReport
                                    {
                                        // Costs come from the item's current Inventory
                                        // LastReceivedCost, not from the costs stored on the rows.
                                        // With cost 120, Units 12 and a summed quantity of 5,
                                        // TotalUnits is 60, TransTotal is 600 and UnitCost is 10.
                                        // If Units is 0, the double division gives infinity or
                                        // NaN.
                                        Itemcode = CGroup.Key.PartNumber,
                                        AliasItemcode = CGroup.Key.AliasItemcode,
                                        Description = CGroup.Key.Description,
                                        InvType = CGroup.Key.InventoryType,
                                        ItemCost = Convert.ToDouble(CGroup.Key.LastReceivedCost),
                                        Units = Convert.ToDouble(CGroup.Key.Units),
                                        TotalUnits = Convert.ToDouble(CGroup.Key.Units) * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                        TransQty = Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                        TransTotal = Convert.ToDouble(CGroup.Key.LastReceivedCost) * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                        UnitCost = Convert.ToDouble(CGroup.Key.LastReceivedCost) / Convert.ToDouble(CGroup.Key.Units),
                                        CurrentSelling = Convert.ToDouble(CGroup.Key.UnitPrice),
                                        CurrentMarkUp = 0,
                                        SuggestedRetail = Convert.ToDouble(CGroup.Key.UnitPrice)
                                    }).ToList();

                            // CurrentMarkUp is left at 0 by the query and computed here per item,
                            // because it needs the tax lookup.
                            foreach (ConsignmentReport x in list)
                            {
                                double TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(x.Itemcode, taxTypes);
                                // When the item is taxed, tax is first removed from the selling
                                // price. With selling price 115, tax 15 and cost 80, the price
                                // before tax is 100 and the markup is (100-80)/80*100 = 25.00.
                                // Untaxed items use (selling price - cost)/cost*100. A cost of 0
                                // gives infinity or NaN.
                                x.CurrentMarkUp = TAX > 0 ? Math.Round((((x.CurrentSelling / ((TAX / 100) + 1)) - x.ItemCost) / x.ItemCost * 100), 2) :
                                    Math.Round(((x.CurrentSelling - x.ItemCost) / x.ItemCost * 100), 2);
                                // UnitCost is rounded to two places only now, after the query has
                                // used the full value.
                                x.UnitCost = Math.Round(x.UnitCost, 2);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }
        /// <summary>
        /// Gives the lines of one settled usage invoice. It uses the same grouping and cost rules
        /// as GetConsignmentUsageInfoNew but selects by the ConsInvNo that UpdateUsageInvPaid
        /// stamped. It has no Paid or interbranch filter.
        /// </summary>
        public static List<ConsignmentReport> GetConsignmentUsageInfoLinesNew(string ConsInvNumber)
        {
            List<ConsignmentReport> list = new List<ConsignmentReport>();
            List<TaxType> taxTypes = new List<TaxType>();
            taxTypes = AppSession.TaxTypes;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    list = (from C in context.ConsignmentTables
                            join I in context.Inventories on C.PartNumber equals I.PartNumber
                            where C.ConsInvNo == ConsInvNumber &&
                            (C.DocType == DocType.INVOICE.ToString() || C.DocType == DocType.CREDIT.ToString())
                            group C by new
                            {
                                C.PartNumber,
                                C.AliasItemcode,
                                I.Description,
                                I.InventoryType,
                                I.LastReceivedCost,
                                I.Units,
                                I.UnitPrice
                            }
                            into CGroup
                            select new ConsignmentReport
                            {
                                Itemcode = CGroup.Key.PartNumber,
                                AliasItemcode = CGroup.Key.AliasItemcode,
                                Description = CGroup.Key.Description,
                                InvType = CGroup.Key.InventoryType,
                                ItemCost = Convert.ToDouble(CGroup.Key.LastReceivedCost),
                                Units = Convert.ToDouble(CGroup.Key.Units),
                                TotalUnits = Convert.ToDouble(CGroup.Key.Units) * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                TransQty = Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                TransTotal = Convert.ToDouble(CGroup.Key.LastReceivedCost) * Convert.ToDouble(CGroup.Sum(x => x.TransQty)),
                                UnitCost = Convert.ToDouble(CGroup.Key.LastReceivedCost) / Convert.ToDouble(CGroup.Key.Units),
                                CurrentSelling = Convert.ToDouble(CGroup.Key.UnitPrice),
                                CurrentMarkUp = 0,
                                SuggestedRetail = Convert.ToDouble(CGroup.Key.UnitPrice)
                            }).ToList();

                    // Markup is derived as in GetConsignmentUsageInfoNew, from the price before
                    // tax when tax applies.
                    foreach (ConsignmentReport x in list)
                    {
                        double TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(x.Itemcode, taxTypes);
                        x.CurrentMarkUp = TAX > 0 ? Math.Round((((x.CurrentSelling / ((TAX / 100) + 1)) - x.ItemCost) / x.ItemCost * 100), 2) :
                            Math.Round(((x.CurrentSelling - x.ItemCost) / x.ItemCost * 100), 2);
                        x.UnitCost = Math.Round(x.UnitCost, 2);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Returns the GRV quantity minus the INVOICE quantity for an item and supplier. Codes are
        /// compared case-insensitively and with surrounding spaces trimmed on both sides. CREDIT
        /// and TRANSFER rows are not counted. With GRVs of 10 and 5 and invoices totalling 8, the
        /// result is 7.
        /// </summary>
        public static double GetSupplierItemConsQty(string ItemCode, string Supplier)
        {
            double QtyAvail = 0;
            double QtyGRV = 0, QtyInv = 0;
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                // In LINQ to SQL, Sum over no rows yields SQL NULL, which cannot be loaded into a
                // double. Checking with Any first keeps the total at 0 instead of throwing.
                if (context.ConsignmentTables.Any(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() &&
                    x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim() && x.DocType == DocType.GRV.ToString()))
                {
                    QtyGRV = context.ConsignmentTables.Where(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() &&
                    x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim() && x.DocType == DocType.GRV.ToString())
                    .Sum(x => x.TransQty);
                }
                if (context.ConsignmentTables.Any(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() &&
                    x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim() && x.DocType == DocType.INVOICE.ToString()))
                {
                    QtyInv = context.ConsignmentTables.Where(x => x.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim() &&
                    x.SupplierNumber.ToUpper().Trim() == Supplier.ToUpper().Trim() && x.DocType == DocType.INVOICE.ToString())
                    .Sum(x => x.TransQty);
                }
                // The result can be negative when more was invoiced than received.
                QtyAvail = QtyGRV - QtyInv;
            }
            return QtyAvail;
        }

        /// <summary>
        /// One row of GetConsignmentTotals. ConsOHQty comes from Inventory, and LastReceivedCost
        /// from one of the part's GRV rows.
        /// </summary>
        public class ConsPN
        {
            public string PartNumber { get; set; }
            public double ConsOHQty { get; set; }
            public double LastReceivedCost { get; set; }
        }

        /// <summary>
        /// One line of the usage reports. SuggestedRetail starts equal to CurrentSelling, and
        /// CurrentMarkUp and the rounded UnitCost are filled in after the query.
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
    }
}
