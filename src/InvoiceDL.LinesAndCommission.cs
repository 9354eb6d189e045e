/*
 * Reads and writes invoice headers, invoice lines, invoice serials and credit-note lines with
 * parameterised SQL, and works out salesperson commission. Most methods open one connection for
 * one statement and catch only SqlException, which they discard. A failed write therefore returns
 * silently, and a failed read returns its starting default. CalcComm and CalcCommCredits read
 * invoices or credit notes in a date range on one connection and read their lines on a second.
 * They choose a percentage for each line from item and salesperson settings, then store totals
 * through UpdateInvoiceCommPayable, UpdateInvoiceCommCreditsIns and UpdateInvoiceCommCredits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;


namespace EldaRia
{
     public static partial class InvoiceDL
    {


        /// <summary>
        /// Returns the cash customer account from Parameters. If there are several rows, the last
        /// one read wins. No row, or a SQL error, gives "".
        /// </summary>
        public static string GetCashCustAccount()
        {
            // A NULL column value arrives as DBNull, whose ToString is "", so it looks the same as
            // no row at all.
            string strAccNo = "";

            // The section is reloaded so that edits to the config file's connection string apply
            // without a restart. Every method here repeats this before it connects.
            ConfigurationManager.RefreshSection("connectionStrings");

            // This lookup sits before the try, and only SqlException is caught below, so any
            // failure to find the connection string reaches the caller.
            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    // The open is inside the try, so a server that cannot be reached raises a
                    // SqlException and the method returns "".
                    conn.Open();


                    string sql = "SELECT CashCustAccount FROM Parameters";
                    // The query has no WHERE clause, so every Parameters row is read.
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        strAccNo = rdr.GetValue(0).ToString();

                    }


                }
            }
            catch (SqlException)
            {
              
            }

            return strAccNo;

        }


        /// <summary>
        /// Records one serial against an item, a warehouse and an invoice, together with its
        /// FARegID. Null strings are stored as "", and a SqlException is discarded, so the caller
        /// cannot tell whether the row was written.
        /// </summary>
        public static void InvoiceSerialInsert(string ItemCode, string Warehouse, string SerialNumber, string InvoiceNumber, int FARegID)
        {






            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                // The insert runs on its own connection and commits by itself, with no surrounding
                // transaction.
                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // This insert has no column list, so the value order must follow the table's
                    // column order exactly.
                    string sql = "INSERT INTO InvoiceSerials VALUES (@ItemCode, @Warehouse, @SerialNumber, @InvoiceNumber, @FARegID)";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    // FARegID is an int, so it needs no null fallback. GetSerialNumberFAREGID
                    // reads this value back, and UpdateInvoiceSerialsSerialNum matches on it.
                    cmd.Parameters.AddWithValue("@FARegID", FARegID);

                    // Any database error raised here, such as a rejected row, surfaces as a
                    // SqlException and is dropped by the catch below.
                    cmd.ExecuteNonQuery();


                    conn.Close();

                }
            }
            catch (SqlException)
            {
              
            }
        }

        /// <summary>
        /// Returns 0 when there is no matching serial row or the query fails.
        /// </summary>
        public static int GetSerialNumberFAREGID(string ItemCode, string SerialNumber,  string InvoiceNumber)
        {

            // When several rows match, each one overwrites retval, so the value from the last row
            // read is returned.
            int retval = 0;

            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    string sql = "SELECT FARegID FROM InvoiceSerials " +
                                "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    // Null arguments become "", so they match only rows stored with empty strings,
                    // such as those InvoiceSerialInsert writes for null inputs.
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // The value is converted through a string, so a NULL FARegID would throw a
                        // FormatException, which is not caught here.
                        retval = Convert.ToInt32(rdr.GetValue(0).ToString());

                    }

                }
            }
            catch (SqlException)
            {
              
            }

            return retval;
        }

    

        /// <summary>
        /// This does the same delete as InvoiceSerialDelete, with the parameters in a different
        /// order.
        /// </summary>
        public static void DeleteFromInvSerials(string ItemCode, string SerialNumber, string InvoiceNumber)
        {





            // Every serial row that matches all three keys is removed. If none match, nothing
            // changes and no error is raised.
            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;




            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    string sql = "DELETE FROM InvoiceSerials " +
                                "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    // The affected-row count is discarded, so the caller cannot tell whether a row
                    // existed.
                    cmd.ExecuteNonQuery();

                    conn.Close();

                }
            }
            catch (SqlException)
            {
              
            }

        }

        /// <summary>
        /// Deletes invoice lines for one item and serial. InvoiceSerials is not touched;
        /// DeleteFromInvSerials removes that side.
        /// </summary>
        public static void DeleteFromInvLineSerial(string ItemCode, string SerialNumber, string InvoiceNumber)
        {





            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;




            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // Only lines whose serial matches are removed. Lines for the same item with
                    // other serials stay.
                    string sql = "DELETE FROM InvoiceLine " +
                                "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    cmd.ExecuteNonQuery();

                    conn.Close();

                }
            }
            catch (SqlException)
            {
              
            }

        }

        /// <summary>
        /// Removes every line for the item on the invoice. InvoiceSerials rows and the
        /// InvoiceHeader row are left as they were.
        /// </summary>
        public static void DeleteFromInvLine(string ItemCode, string InvoiceNumber)
        {





            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;




            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // Every line for this item on the invoice is removed, whatever its serial.
                    string sql = "DELETE FROM InvoiceLine " +
                                "WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                    cmd.ExecuteNonQuery();

                    conn.Close();

                }
            }
            catch (SqlException)
            {
              
            }

        }



    





        /// <summary>
        /// Returns 0 when the invoice is not found or the query fails.
        /// </summary>
        public static double GetInvoiceInclusive(string InvoiceNumber)
        {
            double inclusive = 0;

            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    string sql = "SELECT Inclusive FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // The value goes through a string, so parsing follows the current
                        // culture's decimal separator.
                        inclusive = Convert.ToDouble(rdr.GetValue(0).ToString());

                    }


                }
            }
            catch (SqlException)
            {
              
            }
            return inclusive;

        }


        /// <summary>
        /// Sets the cancel flag and replaces Notes outright. The earlier notes are not kept.
        /// </summary>
        public static void UpdateInvoiceCancelled(string InvoiceNumber, string CancelledBy, string Notes)
        {

            // Calling this again on an invoice that is already cancelled rewrites CancelledBy and
            // Notes with the new values. Cancelled stays 1.
            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                // Both the inner and the outer catch handle only SqlException, so the outer one is
                // never reached from this body. The same pattern appears in the update methods
                // below.
                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET Cancelled  = 1, CancelledBy = @CancelledBy, Notes = @Notes WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CancelledBy", CancelledBy ?? "");
                        // A null Notes argument stores "", which clears whatever text was there.
                        cmd.Parameters.AddWithValue("@Notes", Notes ?? "");
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                 
                }

            }
            catch (SqlException)
            {
              
            }

        }



        /// <summary>
        /// Notes is overwritten, not appended, so any earlier text must be passed in again to
        /// survive. Null clears it to "".
        /// </summary>
        public static void UpdateInvoiceNotes(string InvoiceNumber, string Notes)
        {
            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET Notes  = @Notes WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Notes", Notes ?? "");
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException)
                {
               
                }

            }
            catch (SqlException )
            {
                
            }
        }

        /// <summary>
        /// Adds to the existing CreditQty, so calling it twice for one credit counts the quantity
        /// twice.
        /// </summary>
        public static void UpdateInvoiceLineCreditQty(string InvoiceNumber, double Qty, string ItemCode)
        {

            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        // Every line for this item on the invoice gets the quantity added.
                        string sql = "UPDATE InvoiceLine SET CreditQty  = CreditQty + @Qty WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        // In SQL, NULL plus a number is NULL, so a line whose CreditQty is NULL
                        // stays NULL after this update. Qty is not checked, so a negative value
                        // lowers the stored total.
                        cmd.Parameters.AddWithValue("@Qty", Qty);
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                   
                }

            }
            catch (SqlException )
            {
               
            }
        }

        /// <summary>
        /// Matches on FARegID alone, so rows on any invoice that share the ID are changed.
        /// </summary>
        public static void UpdateInvoiceSerialsSerialNum(string SerialNumber, int FARegID)
        {

            // Only the serial text in InvoiceSerials changes. InvoiceLine keeps its own
            // Serialnumber, which UpdateInvoiceLineItemCodeANDSerialNumber sets.
            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceSerials SET SerialNumber  = @SerialNumber " +
                                    "WHERE  FARegID = @FARegID";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                        cmd.Parameters.AddWithValue("@FARegID", FARegID);

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                 
                }

            }
            catch (SqlException )
            {
              
            }
        }


        /// <summary>
        /// Sets the flag only. No amounts change.
        /// </summary>
        public static void UpdateInvoiceCommPaid(string InvoiceNumber)
        {

            // The flag is set to the literal 1, so repeating the call on an invoice already
            // flagged leaves it as it was.
            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET CommPaid  = 1 WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                 
                }

            }
            catch (SqlException )
            {
               
            }
        }

        /// <summary>
        /// Sets CommPaidFull on its own. CommPaid is not changed by this call, so the two flags are
        /// set independently.
        /// </summary>
        public static void UpdateInvoiceCommPaidFull(string InvoiceNumber)
        {

            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET CommPaidFull  = 1 WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                    
                }

            }
            catch (SqlException )
            {
                
            }
        }

        /// <summary>
        /// Returns "" when the invoice is not found or the query fails.
        /// </summary>
        public static string GetInvoiceSalesPerson(string InvoiceNumber)
        {
            // Stays "" when no row matches. A NULL Salesman also gives "" through DBNull.ToString.
            string salesPerson = "";


            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // Salesman is the column CalcComm filters on when it picks a salesperson's
                    // invoices.
                    string sql = "SELECT Salesman FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        salesPerson = rdr.GetValue(0).ToString();

                    }

                    conn.Close();
                 
                }
            }
            catch (SqlException)
            {
              
            }
            return salesPerson;

        }


        /// <summary>
        /// Adds to the stored CommCredits. UpdateInvoiceCommCreditsIns replaces it instead.
        /// </summary>
        public static void UpdateInvoiceCommCredits(string InvoiceNumber, double Amount)
        {

            // CalcCommCredits calls this only for an invoice's second and later credit notes in a
            // run, after UpdateInvoiceCommCreditsIns has set a starting value. A NULL CommCredits
            // would stay NULL, because NULL plus a number is NULL in SQL.
            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET CommCredits = CommCredits + @Amount WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Amount", Amount);
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                   
                }

            }
            catch (SqlException )
            {
               
            }
        }

        /// <summary>
        /// Sets CommCredits to Amount outright, discarding whatever an earlier run stored.
        /// CalcCommCredits uses it for the first credit note of each invoice it meets.
        /// </summary>
        public static void UpdateInvoiceCommCreditsIns(string InvoiceNumber, double Amount)
        {

            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        string sql = "UPDATE InvoiceHeader SET CommCredits = @Amount WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Amount", Amount);
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                   
                }

            }
            catch (SqlException )
            {
               
            }
        }

        /// <summary>
        /// Replaces CommPayable. CalcComm calls this once per invoice.
        /// </summary>
        public static void UpdateInvoiceCommPayable(string InvoiceNumber, double Amount)
        {

            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        // CalcComm passes a total already rounded to two places, so the stored
                        // value has at most two decimals when it is called from there.
                        string sql = "UPDATE InvoiceHeader SET CommPayable = @Amount WHERE  InvoiceNumber = @InvoiceNumber";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Amount", Amount);
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                  
                }

            }
            catch (SqlException )
            {
               
            }
        }



        /// <summary>
        /// Works out commission for each invoice closed between DateFrom and DateTo for one
        /// salesperson, and writes the total to that invoice's CommPayable. Any CommPayable already
        /// stored is replaced, so running it twice over the same range gives the same result.
        /// </summary>
        public static void CalcComm(DateTime DateFrom, DateTime DateTo, string SalesPerson)
        {
            // The salesperson's rate is looked up through this copy, while the SQL filter below
            // uses SalesPerson itself. Both hold the same value.
            string SalesmanToCalcComm = SalesPerson;

        

            // The salesperson's percentage and the VAT rate are each read once, before any
            // invoice, and are used for every line in the run.
            double userPerc = UserInfo.GetUserCommissionPerc(SalesmanToCalcComm);

            // VATRate is used as a whole-number percentage and divided by 100 below, so 15 means
            // 15%.
            double VATRate = Parameters.GetVAT();

            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // BETWEEN includes both ends. With a DateTo of midnight, invoices closed later
                    // on that day fall outside the range. ClosedDate is set by
                    // UpdateInvoiceTransClosed, so invoices that were never closed are left out.
                    string sql = "SELECT InvoiceNumber, IsWholesale FROM InvoiceHeader WHERE (ClosedDate Between @DateFrom AND @DateTo) AND SalesMan = @SalesPerson";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@DateFrom", DateFrom);
                    cmd.Parameters.AddWithValue("@DateTo", DateTo);
                    cmd.Parameters.AddWithValue("@SalesPerson", SalesPerson ?? "");

                    // Each row is one invoice. Its commission is totalled from its lines and
                    // stored before the next row is read.
                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {

                        double TotalComm = 0;
                        string invoicenumber = rdr.GetValue(0).ToString();

                        // The special-rate window below is tested against the invoice date, not
                        // the closed date used to pick the invoice. If the invoice row is not
                        // found, GetInvoiceDate returns the current time.
                        DateTime invdate = InvoiceDL.GetInvoiceDate(invoicenumber);

                        // Convert.ToBoolean on a NULL IsWholesale throws an InvalidCastException.
                        // That is not a SqlException, so it ends the whole run.
                        bool isWholesale = Convert.ToBoolean(rdr.GetValue(1));

                        //get lines for invoice
                        try
                        {

                            // The outer reader keeps conn busy while it is being read, so the line
                            // query runs on a second connection, opened once per invoice.
                            using (SqlConnection conn1 = new SqlConnection(strConnString))
                            {
                                // If reading this invoice's lines fails, the SqlException is
                                // caught just after this block. UpdateInvoiceCommPayable is then
                                // skipped, so the invoice keeps its earlier CommPayable and the
                                // loop goes on to the next invoice.
                                conn1.Open();


                                // Lines are selected by invoice number only, so every line on the
                                // invoice counts, whatever its item.
                                string sql1 = "SELECT PartNumber,[Discounted Total] FROM Invoiceline WHERE InvoiceNumber = @InvoiceNumber";
                                SqlCommand cmd1 = new SqlCommand(sql1, conn1);
                                cmd1.CommandType = System.Data.CommandType.Text;
                                cmd1.Parameters.AddWithValue("@InvoiceNumber", invoicenumber);

                                SqlDataReader rdr1 = cmd1.ExecuteReader();
                                while (rdr1.Read())
                                {
                                    double commPerc = 0;
                                    string itemcodetocalc = rdr1.GetValue(0).ToString();

                                    double calcInvAmt = Convert.ToDouble(rdr1.GetValue(1));

                                    // Retail lines carry VAT, so it is taken off before commission
                                    // is applied. The rate is applied to the gross amount, not
                                    // divided out of it. For example, 115.00 at 15 gives a VAT of
                                    // 17.25, leaving 97.75. Wholesale lines are used as they
                                    // stand.
                                    if (!isWholesale)
                                    {
                                        //calc and remove vat
                                        double vatAmt = calcInvAmt * VATRate / 100;
                                        calcInvAmt = calcInvAmt - vatAmt;
                                       
                                    }

                                    // The percentage is chosen in this order. An item that is
                                    // excluded uses the salesperson's own rate. An item with a
                                    // special rate of zero also uses the salesperson's rate.
                                    // Otherwise the item's special rate applies, but only while
                                    // the invoice date is within its From and To dates, both ends
                                    // included.
                                    if (!InventoryDL.GetInventoryCommissionExclude(itemcodetocalc))
                                    {

                                        // These three item settings are read again for every line,
                                        // including repeated items.
                                        double spCommPerc = InventoryDL.GetInventoryCommissionPerc(itemcodetocalc);
                                        DateTime spcommFromDate = InventoryDL.GetInventoryCommissionDateFrom(itemcodetocalc);
                                        DateTime spcommTtoDate = InventoryDL.GetInventoryCommissionDateTo(itemcodetocalc);

                                        if (spCommPerc == 0)
                                        {
                                            commPerc = userPerc;
                                        }
                                        else
                                        {
                                            // The comparison uses full DateTime values. If
                                            // spcommTtoDate holds midnight, an invoice timed later
                                            // that same day falls outside the window and gets the
                                            // salesperson's rate.
                                            if (invdate >= spcommFromDate && invdate <= spcommTtoDate)
                                            {
                                                commPerc = spCommPerc;
                                            }else
                                            {
                                                commPerc = userPerc;
                                            }
                                        }

                                    }else
                                    {
                                        commPerc = userPerc;
                                    }

                                    // Each line is rounded before it is added, so the total can
                                    // differ from rounding the sum once. For example, 97.75 at 5
                                    // gives 4.8875, which rounds to 4.89. Math.Round with no mode
                                    // rounds exact halves to the even digit.
                                    double Comm = Math.Round(calcInvAmt * commPerc / 100, 2);
                                    TotalComm = TotalComm + Comm;
                                }

                                // This is written even when the invoice has no lines, which stores
                                // 0.
                                UpdateInvoiceCommPayable(invoicenumber, Math.Round(TotalComm, 2));

                                // conn1 is closed before the outer reader moves on, so each
                                // invoice's lines are read on a fresh connection built from the
                                // same string.
                                conn1.Close();
                            }
                        }
                        catch (SqlException )
                        {
                            
                        }

                    }
                    // An error on one invoice's lines is caught inside the loop, so the other
                    // invoices are still costed. An error on the outer reader stops the rest of
                    // the run.
                    conn.Close();
                }
            }
            catch (SqlException )
            {
               
            }


        }

        /// <summary>
        /// Works out commission to take back for credit notes dated in the range. The salesperson
        /// comes from the original invoice, not from the credit note.
        /// </summary>
        public static void CalcCommCredits(DateTime DateFrom, DateTime DateTo, string SalesPerson)
        {


            string SalesmanToCalcComm = SalesPerson;

            // As in CalcComm, the rate is read once for the salesperson named in the call. That
            // person is matched to the original invoice's Salesman column.
            double userPerc = UserInfo.GetUserCommissionPerc(SalesmanToCalcComm);

            double VATRate = Parameters.GetVAT();

            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            // Both connections live for the whole run. conn carries the credit-note reader, and
            // conn1 carries the line query for each credit note in turn.
            SqlConnection conn = new SqlConnection(strConnString);
            SqlConnection conn1 = new SqlConnection(strConnString);

            try
            {
                // conn has just been created, so this check always opens it.
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();
                }

                // The inner join drops any credit note whose invoice number has no InvoiceHeader
                // row, so such notes earn no commission credit.
                string sql = "SELECT CreditNoteHeader.CreditNoteNumber, InvoiceHeader.IsWholesale, CreditNoteHeader.InvoiceNumber " + 
                            "FROM CreditNoteHeader " +
                            "INNER JOIN InvoiceHeader ON CreditNoteHeader.InvoiceNumber = InvoiceHeader.InvoiceNumber " +
                            "WHERE (CreditNoteHeader.CreditNoteDate Between @DateFrom AND @DateTo) " +
                            "AND InvoiceHeader.Salesman = @SalesPerson"; 

                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DateFrom", DateFrom);
                cmd.Parameters.AddWithValue("@DateTo", DateTo);
                cmd.Parameters.AddWithValue("@SalesPerson", SalesPerson ?? "");

                SqlDataReader rdr = cmd.ExecuteReader();
                // Invoices whose CommCredits this run has already set.
                HashSet<string> credited = new HashSet<string>();
                // A credit note is picked by its own date, while the special-rate window below is
                // tested against the date of its invoice.
                while (rdr.Read())
                {

                    double TotalComm = 0;
                    string creditnotenumber = rdr.GetValue(0).ToString();
                    string invoicenumber = rdr.GetValue(2).ToString();


                    // Special-rate windows are tested against the original invoice's date, so a
                    // credit uses the same rate the sale earned.
                    DateTime invdate = InvoiceDL.GetInvoiceDate(invoicenumber);

                    bool isWholesale = Convert.ToBoolean(rdr.GetValue(1));

                    //get lines for credit note
                    try
                    {              

                        // A single second connection is reused for every credit note. It is opened
                        // only when closed, because the outer reader keeps conn busy.
                        if (conn1.State == System.Data.ConnectionState.Closed)
                        {
                            conn1.Open();
                        }

                        // Only lines with a positive quantity count towards the commission credit.
                        string sql1 = "SELECT PartNumber,Total FROM CreditNoteline WHERE CreditNoteNumber = @CreditNoteNumber And Quantity > 0";
                        SqlCommand cmd1 = new SqlCommand(sql1, conn1);
                        cmd1.CommandType = System.Data.CommandType.Text;
                        cmd1.Parameters.AddWithValue("@CreditNoteNumber", creditnotenumber);

                        SqlDataReader rdr1 = cmd1.ExecuteReader();

                        // This is declared outside the loop, but every path below sets it before
                        // it is used.
                        double commPercCred = 0;

                        while (rdr1.Read())
                        {
                            
                            string itemcodetocalc = rdr1.GetValue(0).ToString();

                            // Total is used here, whereas CalcComm uses [Discounted Total] on
                            // invoice lines.
                            double calcInvAmt = Convert.ToDouble(rdr1.GetValue(1));

                            // VAT is removed the same way as in CalcComm, by taking the rate of
                            // the gross amount, and only for invoices that are not wholesale.
                            if (!isWholesale)
                            {
                                //calc and remove vat
                                double vatAmt = calcInvAmt * VATRate / 100;
                                calcInvAmt = calcInvAmt - vatAmt;

                            }

                            if (!InventoryDL.GetInventoryCommissionExclude(itemcodetocalc))
                            {

                                double spCommPerc = InventoryDL.GetInventoryCommissionPerc(itemcodetocalc);
                                DateTime spcommFromDate = InventoryDL.GetInventoryCommissionDateFrom(itemcodetocalc);
                                DateTime spcommTtoDate = InventoryDL.GetInventoryCommissionDateTo(itemcodetocalc);

                                if (spCommPerc == 0)
                                {
                                    commPercCred = userPerc;
                                }
                                else
                                {
                                    if (invdate >= spcommFromDate && invdate <= spcommTtoDate)
                                    {
                                        commPercCred = spCommPerc;
                                    }
                                    else
                                    {
                                        commPercCred = userPerc;
                                    }
                                }

                            }
                            else
                            {
                                commPercCred = userPerc;
                            }

                            // For example, a retail line with Total 230.00 at 15% VAT leaves
                            // 195.50. At a rate of 4, that gives 7.82.
                            double Comm = Math.Round(calcInvAmt * commPercCred / 100, 2);
                            TotalComm = TotalComm + Comm;
                        }

                        // The invoice's first credit note in the range replaces its CommCredits, so
                        // a rerun does not count twice; each further one adds to it.
                        if (credited.Add(invoicenumber))
                        {
                            // For example, two credit notes in the range on one invoice, worth
                            // 7.82 and 3.00, leave CommCredits at 10.82 after the run, whatever it
                            // held before.
                            UpdateInvoiceCommCreditsIns(invoicenumber, TotalComm);
                        }
                        else
                        {
                            UpdateInvoiceCommCredits(invoicenumber, TotalComm);
                        }

                        // Closing conn1 after each credit note lets the state check above reopen
                        // it for the next one.
                        conn1.Close();
                        
                    }
                    catch (SqlException )
                    {
                       
                    }

                }
                conn.Close();
            }
            catch (SqlException )
            {
               
            }

            
 
        }



        /// <summary>
        /// True if at least one line for the item exists. It does not say how many.
        /// </summary>
        public static bool IsInInvoiceLine(string InvoiceNumber, string ItemCode)
        {
            bool retVal = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // Null arguments become "", so they match only rows stored with empty part or
                    // invoice numbers.
                    string sql = "SELECT PartNumber FROM InvoiceLine WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                    SqlDataReader rdr = cmd.ExecuteReader();
                    // Any returned row sets this to true, so false means no match or a failed
                    // query.
                    retVal = false;
                    while (rdr.Read())
                    {
                        retVal = true;

                    }

                    conn.Close();
                 
                }
            }
            catch (SqlException )
            {
              
            }


            return retVal;

        }

        /// <summary>
        /// True if this exact serial is already recorded for the item on the invoice.
        /// </summary>
        public static bool IsInInvoiceSerialLine(string InvoiceNumber, string ItemCode, string SerialNumber)
        {
            bool retVal = false;
            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // All three keys must match. The same serial on another invoice, or under
                    // another item, does not count.
                    string sql = "SELECT PartNumber FROM InvoiceSerials WHERE  InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    SqlDataReader rdr = cmd.ExecuteReader();
                    retVal = false;
                    while (rdr.Read())
                    {
                        retVal = true;

                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
              
            }


            return retVal;

        }

        /// <summary>
        /// Adds exactly one to every matching line. Totals are not recalculated here;
        /// UpdateInvoiceLinePricing does that.
        /// </summary>
        public static void UpdateInvoiceLineQty(string InvoiceNumber, string ItemCode)
        {



            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // For example, two lines for the item with quantities 1 and 3 become 2 and 4.
                    // If no line exists, nothing is inserted; IsInInvoiceLine reports whether one
                    // does.
                    string sql = "UPDATE InvoiceLine SET Quantity = Quantity + 1  WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                    cmd.ExecuteNonQuery();

                    conn.Close();

                }
            }
            catch (SqlException )
            {
               
            }

        }

        /// <summary>
        /// Recalculates all four totals on every line for the item from its current Quantity,
        /// UnitPrice and IntUnitPrice. Any discount that was reflected in the discounted totals is
        /// lost.
        /// </summary>
        public static void UpdateInvoiceLinePricing(string InvoiceNumber, string ItemCode)
        {

            try
            {


                ConfigurationManager.RefreshSection("connectionStrings");

                string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {

                    using (SqlConnection conn = new SqlConnection(strConnString))
                    {
                        conn.Open();


                        // The discounted totals are set equal to quantity times unit price, the
                        // same as the undiscounted totals.
                        string sql = "UPDATE InvoiceLine SET Total = Quantity * UnitPrice, [Discounted Total] = Quantity * UnitPrice,IntTotal = Quantity * IntUnitPrice , IntDiscountedTotal = Quantity * IntUnitPrice WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode";
                        // For example, quantity 3 at a unit price of 12.50 gives 37.50 in both
                        // Total and [Discounted Total].
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

                        cmd.ExecuteNonQuery();

                        conn.Close();

                    }
                }
                catch (SqlException )
                {
                   
                }

            }
            catch (SqlException)
            {
               


            }
        }

        /// <summary>
        /// Finds the line by its ILineID, so only that single row changes.
        /// </summary>
        public static void UpdateInvoiceLineItemCodeANDSerialNumber(int LineID , string SerialNumber, string ItemCode)
        {



            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;



            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // PartNumber and Serialnumber change together on that row. The matching
                    // InvoiceSerials record is not updated here.
                    string sql = "UPDATE InvoiceLine SET PartNumber = @ItemCode, Serialnumber = @SerialNumber WHERE ILineID = @LineID";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@LineID", LineID);

                    cmd.ExecuteNonQuery();

                    conn.Close();
                

                }
            }
            catch (SqlException )
            {
               
            }

        }



        /// <summary>
        /// Reads the receipt terms on a new connection at every call. Nothing is cached between
        /// calls.
        /// </summary>
        public static string GetReceiptTermsCond()
        {
            string termsText = "";

            ConfigurationManager.RefreshSection("connectionStrings");

            string strConnString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {

                using (SqlConnection conn = new SqlConnection(strConnString))
                {
                    conn.Open();


                    // Returns the receipt terms text. If several rows match, the last one read
                    // wins. No row gives "".
                    string sql = "SELECT TANDC FROM TermsCond WHERE DocName = 'RECEIPT'";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;

                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // A NULL TANDC gives "" through DBNull.ToString, the same as when no row
                        // is found.
                        termsText = rdr.GetValue(0).ToString();

                    }

                    conn.Close();
                }
            }
            catch (SqlException)
            {
               
            }

            return termsText;

        }


    }
}
