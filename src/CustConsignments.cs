/*
 * Writes one consignment transaction row per call and later sums those rows per customer into
 * consignment balances. InsertCustConsignments stores the DocType by its enum name, and
 * GetCustConsBalances matches on those same names, so the enum members and the stored text must
 * stay in step. An insert can share a caller's open connection or open its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using static EldaRia.CustConsignments;

namespace EldaRia
{
    public static class CustConsignments
    {
        /// <summary>
        /// Member names are stored as text in the DocType column; INVOICE and STOCKRETURN rows are
        /// stored but never counted in the balances.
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
        /// When externalConn is passed it must already be open, and it stays open for the caller;
        /// otherwise a connection is opened on the main connection string and disposed in the
        /// finally block, even when the insert fails. ConsInvDate and TransDate both take the
        /// database server's GETDATE().
        /// </summary>
        public static void InsertCustConsignments(string documentNo, DocType docT, string partNumber, double transQty, double unitCostPrice, double transTotal, string destination, string customerNumber, string warehouse,
                                                         double invCost, string consInvNo, string aliasItemcode, SqlConnection externalConn = null)
        {

            SqlConnection conn = externalConn;
            bool ownsConn = false;
            try
            {
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    ownsConn = true;
                }

                using (var cmd = new SqlCommand(
                    @"INSERT INTO CustConsignments
                       (ConsInvDate, ConsInvNo, CustomerNumber, Destination, DocType, DocumentNo,
                        InvCost, PartNumber, AliasItemcode, TransDate, TransQty, TransTotal,
                        UnitCostPrice, Warehouse)
                       VALUES
                       (GETDATE(), @ConsInvNo, @CustomerNumber, @Destination, @DocType, @DocumentNo,
                        @InvCost, @PartNumber, @AliasItemcode, GETDATE(), @TransQty, @TransTotal,
                        @UnitCostPrice, @Warehouse)", conn))
                {
                    // Null or empty invoice number and destination are stored as NA, while null
                    // customer, alias item code and warehouse become empty strings; documentNo and
                    // partNumber are passed through unchanged.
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
                throw;
            }
            finally
            {
                if (ownsConn && conn != null) conn.Dispose();
            }
        }


        /// <summary>
        /// One result per DocType, holding that type's summed TransTotal and InvCost.
        /// </summary>
        public class GroupedCustCons
        {
            public string DocType { get; set; }

            public double TransTotal { get; set; }
            public double InvCost { get; set; }
        }



        /// <summary>
        /// Returns three values: the consignment balance, usage, and their difference. For example,
        /// CONSINVOICE InvCost 1000, CONSIBT 200, CREDIT 150, CONSIBTCANCEL 50 and USAGEINVOICE 300
        /// give 1000, 300 and 700. A customer with no rows gets all zeros.
        /// </summary>
        public static double[] GetCustConsBalances(string CustomerNumber )
        {
            double[] RetBal = new double[3];

            //calculates the CUSTOMER CONSIGNMENT balances
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {

                List<GroupedCustCons> MyGrouppings = new List<GroupedCustCons>();
                
              // ToList loads all of the customer's rows into memory first, so the grouping and
              // sums run in LINQ to Objects rather than in SQL.
              MyGrouppings = (from consByDoc in dc.CustConsignments.Where(X => X.CustomerNumber == CustomerNumber).ToList()
                                       group consByDoc by new { consByDoc.DocType } into g
                                       select new GroupedCustCons
                                       {
                                           DocType = g.Key.DocType,
                                           TransTotal = g.Sum(a => a.TransTotal),
                                           InvCost = g.Sum(a => a.InvCost)
                                       }).ToList();


                // Consignment invoices count by InvCost, while every other type counts by
                // TransTotal.
                double ConsInvTill29 = MyGrouppings.Where(x => x.DocType == "CONSINVOICE").Sum(y => y.InvCost);
                double ConsIBTTill29 = MyGrouppings.Where(x => x.DocType == "CONSIBT").Sum(y => y.TransTotal);

                double ConsInvRetsTill29 = MyGrouppings.Where(x => x.DocType == "CREDIT" || x.DocType == "CONSIBTCANCEL" ).Sum(y => y.TransTotal); //cancelled cons ibts count as credits
                double UsageInvTill29 = MyGrouppings.Where(x => x.DocType == "USAGEINVOICE").Sum(y => y.TransTotal);


                RetBal[0] = ConsInvTill29 + ConsIBTTill29 - ConsInvRetsTill29; //balance to the 29th
                RetBal[1] = UsageInvTill29;                                                                              //usage to add to sales
                RetBal[2] = RetBal[0] - RetBal[1]; //amount owing (bal to 29th - usage)


            }

            return RetBal;

        }
        


    }
}
