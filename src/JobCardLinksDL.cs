/*
 * Links job cards to quotes and makes sure a job-card status code exists. SaveJobCardQuote inserts
 * or updates a JobCardQuotes row on its own connection. UpdateJobcardQuoteInvoiceNumbers stamps an
 * invoice number on a job's accepted quotes, optionally on the caller's connection. CheckM21Status
 * adds one Codes row when it is missing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;


namespace EldaRia
{
    public static class JobCardLinksDL
    {
        public static void SaveJobCardQuote(string JobNumber, string QuoteNumber, Boolean Accepted)
        {
            // Any exception, SqlException included, reaches the caller.
            try
            {
                using (SqlConnection conn = new SqlConnection(DbConfig.MainConnectionString))
                {
                    conn.Open();//CheckValue

                    // The count decides between update and insert, so a second call for the same
                    // job and quote only changes Accepted rather than adding another row.
                    SqlCommand CheckValueCmd = new SqlCommand("SELECT COUNT(*) FROM JobCardQuotes WHERE JobNumber = @JobNumber AND QuoteNumber = @QuoteNumber", conn);
                    CheckValueCmd.Parameters.AddWithValue("@JobNumber", JobNumber);
                    CheckValueCmd.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                    int result = Convert.ToInt32(CheckValueCmd.ExecuteScalar());

                    if (result > 0)
                    {
                        SqlCommand cmd = new SqlCommand("UPDATE JobCardQuotes SET Accepted = @Accepted WHERE JobNumber = @JobNumber AND QuoteNumber = @QuoteNumber", conn)
                        {
                            CommandType = CommandType.Text
                        };

                        cmd.Parameters.AddWithValue("@JobNumber", JobNumber);
                        cmd.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                        cmd.Parameters.AddWithValue("@Accepted", Accepted == true ? 1 : 0);

                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // The values are positional, so this relies on JobCardQuotes having
                        // exactly these eight columns in this order; the five trailing columns
                        // start at 0.
                        SqlCommand cmd = new SqlCommand("INSERT INTO JobCardQuotes VALUES (@JobNumber, @QuoteNumber, @Accepted, 0, 0, 0, 0, 0)", conn)
                        {
                            CommandType = CommandType.Text
                        };

                        cmd.Parameters.AddWithValue("@JobNumber", JobNumber);
                        cmd.Parameters.AddWithValue("@QuoteNumber", QuoteNumber);
                        cmd.Parameters.AddWithValue("@Accepted", Accepted == true ? 1 : 0);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }

        }


        public static void UpdateJobcardQuoteInvoiceNumbers(string JobNumber, string InvoiceNumber, SqlConnection externalConn = null)

        {

            // With externalConn, the context works on the caller's connection, so these changes
            // can share a transaction the caller controls.
            using (var db = externalConn != null
                ? new MelvinixDataContext(externalConn)
                : new MelvinixDataContext())
            {
                var quotes = db.QuoteHeaders
                .Where(QH => QH.JobNumber == JobNumber && QH.Accepted == true)
                .ToList();

                // Each accepted quote of the job is saved with its own SubmitChanges; a job with
                // no accepted quotes changes nothing.
                foreach (QuoteHeader QH in quotes)
                {
                    QH.InvoiceNumber = InvoiceNumber;
                    db.SubmitChanges();
                }
            }
        }

        public static void CheckM21Status()
        {
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // Checking first means repeated calls add the code only once.
                bool found = DB.Codes.Any(x => x.CodeType == "JobCardStatus" && x.Code1 == "BUILD M21 RIFLE");
                if (!found)
                {
                    // ModDate stores DateTime.Now as text in the current culture's format.
                    var C = new EldaRia.Code
                    {
                        Active = true,
                        Code1 = "BUILD M21 RIFLE",
                        CodeNo1 = "0",
                        CodeNo2 = "0",
                        CodeNo3 = "0",
                        CodeText = "NONE",
                        CodeType = "JobCardStatus",
                        CoreListTarget = 0,
                        LinkGroup = "NONE",
                        ModDate = DateTime.Now.ToString(),
                        WebLinkID = "NONE"
                    };
                    DB.Codes.InsertOnSubmit(C);
                    DB.SubmitChanges();
                }
            }
        }
    }
}
