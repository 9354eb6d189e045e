/*
 * Records customer consignment transactions in the CustConsignments table and turns them into a
 * customer's consignment balances. InsertCustConsignments writes one row per call, either on an
 * open connection the caller passes in or on one it opens and disposes itself. GetCustConsBalances
 * loads every row for a customer, totals TransTotal per document type, and combines those totals
 * into a three-element array. The document type is stored as the enum member's name, and the
 * balance code matches on those same strings, so renaming a member changes which rows are counted.
 */
namespace EldaRia
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Linq;


    public static class CustConsignments
    {
        /// <summary>
        /// Each member's name is written as text into the DocType column; INVOICE and STOCKRETURN
        /// rows are stored but fall into none of the totals in GetCustConsBalances.
        /// </summary>
        public enum DocType
        {
            INVOICE,
            CONSINVOICE,
            USAGEINVOICE,
            CREDIT,
            STOCKRETURN,
            CONSIBT,
            CONSIBTCANCEL
        }


        /// <summary>
        /// Holds one document type and the sum of TransTotal over all of that type's rows.
        /// </summary>
        public class GroupedCustCons
        {
            public string DocType { get; set; }
            public double TransTotal { get; set; }
        }

        /// <summary>
        /// Inserts a customer consignment record.
        /// If externalConn is provided, it is used (no new connection opened).
        /// </summary>
        public static void InsertCustConsignments(
            string documentNo,
            DocType docT,
            string partNumber,
            double transQty,
            double unitCostPrice,
            double transTotal,
            string destination,
            string customerNumber,
            string warehouse,
            double invCost,
            string consInvNo,
            string aliasItemcode,
            SqlConnection externalConn = null)
        {
            var conn = externalConn;
            // Set only when this method opens the connection, so the finally block disposes a
            // connection it created and leaves a caller's connection open for further work.
            bool ownConnection = false;

            try
            {
                if (conn == null)
                {
                    var connstring = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connstring);
                    conn.Open();
                    ownConnection = true;
                }

                // ConsInvDate and TransDate both come from the database server clock at insert
                // time, not from the caller.
                var sql = @"INSERT INTO CustConsignments
                       (ConsInvDate, ConsInvNo, CustomerNumber, Destination, DocType, DocumentNo,
                        InvCost, PartNumber, AliasItemcode, TransDate, TransQty, TransTotal,
                        UnitCostPrice, Warehouse)
                       VALUES
                       (GETDATE(), @ConsInvNo, @CustomerNumber, @Destination, @DocType, @DocumentNo,
                        @InvCost, @PartNumber, @AliasItemcode, GETDATE(), @TransQty, @TransTotal,
                        @UnitCostPrice, @Warehouse)";

                using (var cmd = new SqlCommand(sql, conn))
                {
                    // A null or empty invoice number or destination is stored as "NA", while a
                    // null customer number, alias item code or warehouse becomes an empty string;
                    // documentNo and partNumber are passed as given.
                    cmd.Parameters.AddWithValue("@ConsInvNo", string.IsNullOrEmpty(consInvNo) ? "NA" : consInvNo);
                    cmd.Parameters.AddWithValue("@CustomerNumber", customerNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Destination", string.IsNullOrEmpty(destination) ? "NA" : destination);
                    cmd.Parameters.AddWithValue("@DocType", docT.ToString());
                    cmd.Parameters.AddWithValue("@DocumentNo", documentNo);                    
                    cmd.Parameters.AddWithValue("@InvCost", invCost);
                    cmd.Parameters.AddWithValue("@PartNumber", partNumber);
                    cmd.Parameters.AddWithValue("@AliasItemcode", aliasItemcode ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TransQty", transQty);
                    cmd.Parameters.AddWithValue("@TransTotal", transTotal);
                    cmd.Parameters.AddWithValue("@UnitCostPrice", unitCostPrice);
                    cmd.Parameters.AddWithValue("@Warehouse", warehouse ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
                // Rethrowing keeps the original stack trace, and the finally block still disposes
                // an owned connection before the exception leaves.
                throw;
            }
            finally
            {
                if (ownConnection && conn != null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Gets consignment balances for a customer.
        /// Returns double[3]: [0]=outstanding balance, [1]=usage invoices, [2]=balance due.
        /// </summary>
        public static double[] GetCustConsBalances(string CustomerNumber)
        {
            // Elements start at zero, so a customer with no rows gets {0, 0, 0}.
            double[] balances = new double[3];

            using (MelvinixDataContext Dc = new MelvinixDataContext())
            {
                var ConsLedger = new List<CustConsignment>();
                var GroupedConsLedger = new List<GroupedCustCons>();

                // All of the customer's rows are loaded into memory, and the grouping and sums
                // below run on that list rather than in the database.
                ConsLedger = (from X in Dc.CustConsignments
                              where X.CustomerNumber == CustomerNumber
                              select X).ToList();

                // One entry per distinct DocType string, so the filters below see each type at
                // most once.
                GroupedConsLedger = ConsLedger
                    .GroupBy(g => new { g.DocType })
                    .Select(group => new GroupedCustCons()
                    {
                        DocType = group.Key.DocType,
                        TransTotal = group.Sum(a => a.TransTotal)
                    })
                    .ToList();

                // Debits (invoices, consignment values)
                double totDebits = GroupedConsLedger
                    .Where(x => x.DocType == "CONSINVOICE" || x.DocType == "CONSIBT")
                    .Sum(x => x.TransTotal);

                // Credits (credit notes, reversals)
                double totCredits = GroupedConsLedger
                    .Where(x => x.DocType == "CREDIT" || x.DocType == "CONSIBTCANCEL")
                    .Sum(x => x.TransTotal);

                // Usage invoices (separate from balance calc)
                double totUsageInvoices = GroupedConsLedger
                    .Where(x => x.DocType == "USAGEINVOICE")
                    .Sum(x => x.TransTotal);

                // Outstanding balance
                balances[0] = totDebits - totCredits;

                // Usage invoices amount
                balances[1] = totUsageInvoices;

                // Balance due
                balances[2] = balances[0] - balances[1];
            }

            // Example: CONSINVOICE 500, CONSIBT 200 and CREDIT 100 give 700 debits and 100
            // credits, so [0] is 600; with USAGEINVOICE 150, [1] is 150 and [2] is 450.
            return balances;
        }
    }
}
