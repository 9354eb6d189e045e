/*
 * Updates invoice and quote status, inserts quote lines and lists quote numbers. The two status
 * updates go through Db.TryExecute with typed parameters. InsertQuoteLine uses its own connection
 * and rethrows SqlException. GetQuotationNumbers projects every QuoteHeader into a QuoteList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;

namespace EldaRia
{
    public static partial class QuoteDL
    {
        public enum TransType
        {
            INVOICE = 1,
            GRV = 2,
            CREDIT = 3
        }

        public class QuoteList
        {
            public string QuoteNumber { get; set; }
        }

        /// <summary>
        /// Marks the invoice paid; an unknown number updates no row.
        /// </summary>
        public static void UpdateInvoicePaid(string InvoiceNumber)
        {
            Db.TryExecute("UPDATE InvoiceHeader SET Paid = 1 WHERE InvoiceNumber = @InvoiceNumber",
                Db.Text("@InvoiceNumber", InvoiceNumber));
        }

        /// <summary>
        /// Whatever Invoiced is, the quote always gets InvoiceNumber and is closed with
        /// TransactionClosed = 1.
        /// </summary>
        public static void UpdateQuoteInvoiced(string QuoteNumber, string InvoiceNumber, int Invoiced)
        {
            Db.TryExecute("UPDATE QuoteHeader SET Invoiced = @Invoiced, InvoiceNumber = @InvoiceNumber, TransactionClosed = 1 WHERE QuoteNumber = @QuoteNumber",
                new SqlParameter("@Invoiced", Invoiced),
                Db.Text("@InvoiceNumber", InvoiceNumber),
                Db.Text("@QuoteNumber", QuoteNumber));
        }

        /// <summary>
        /// ItemCode is stored in the PartNumber column. Only QuoteNumber and Warehouse have null
        /// replaced by an empty string; the other text arguments are passed as given.
        /// </summary>
        public static void InsertQuoteLine(string QuoteNumber, string ItemCode, string Description, double Quantity, double UnitPrice, double Total, double Discount, double DiscountedTotal, double CostPrice, double LastReceivedCost, string Warehouse)
        {
            string connString = DbConfig.MainConnectionString;
            // A failed insert leaves no row and the exception propagates to the caller.
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("INSERT INTO QuoteLine (QuoteNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, DiscountedTotal, CostPrice, LastReceivedCost, Warehouse) VALUES (@QuoteNumber, @ItemCode, @Description, @Quantity, @UnitPrice, @Total, @Discount, @DiscountedTotal, @CostPrice, @LastReceivedCost, @Warehouse)", conn)
                       {
                           CommandType = CommandType.Text
                       };

                    cmd.Parameters.AddWithValue("@QuoteNumber", QuoteNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    cmd.Parameters.AddWithValue("@Description", Description);
                    cmd.Parameters.AddWithValue("@Quantity", Quantity);
                    cmd.Parameters.AddWithValue("@UnitPrice", UnitPrice);
                    cmd.Parameters.AddWithValue("@Total", Total);
                    cmd.Parameters.AddWithValue("@Discount", Discount);
                    cmd.Parameters.AddWithValue("@DiscountedTotal", DiscountedTotal);
                    cmd.Parameters.AddWithValue("@CostPrice", CostPrice);
                    cmd.Parameters.AddWithValue("@LastReceivedCost", LastReceivedCost);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        public static List<QuoteList> GetQuotationNumbers()
        {
            var QL = new List<QuoteList>();

            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // No ordering is applied, so the list comes back in whatever order the database
                // returns; it is empty when there are no quotes.
                QL = (from T in DB.QuoteHeaders
                      select (new QuoteList()
                      {

                          QuoteNumber = T.QuoteNumber
                      })
                       ).ToList();

            }
            return QL;

        }
    }
}
