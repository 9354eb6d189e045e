/*
 * Reads and updates customer contact details, notes, legal action fields, credit figures and
 * active status, and logs outgoing customer messages with attached documents. It also maps
 * invoice, job card, credit note, quote and case numbers back to a customer and decides whether a
 * customer may be deleted. A message is logged by CustomerCommInsert with a TempKey, GetCustCommID
 * finds its ID by customer and key, and CustomerCommDocsInsert links documents to that ID, so they
 * run in that order. CanDeleteCust is the check for DeleteFromCustomer, which removes the row
 * unchecked. Supplier cell and notes lookups and a supplier note append are repeated here.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia
{
    public static partial class CustomerCommDL
    {
        /// <summary>
        /// Each getter starts from a default that is returned if the read callback never runs. A
        /// NULL column reads as an empty string, because DBNull.ToString returns one.
        /// </summary>
        public static string GetCustEMail(string CustNumber)
        {
            string EMail = "";

            Db.TryRead("SELECT EmailAddress FROM Customer WHERE CustomerNumber = @CustNumber", r => EMail = r.GetValue(0).ToString(),
                Db.Text("@CustNumber", CustNumber));

            return EMail;
        }
        public static string GetCustCell(string CustNumber)
        {
            string Cell = "";

            Db.TryRead("SELECT TelCellNumber FROM Customer WHERE CustomerNumber = @CustNumber", r => Cell = r.GetValue(0).ToString(),
                Db.Text("@CustNumber", CustNumber));

            return Cell;
        }
        public static string GetCustName(string CustNumber)
        {
            string Name = "";

            // SQL string concatenation yields NULL if either part is NULL, which then reads as an
            // empty name. Otherwise "J" and "Smith" give "J Smith".
            Db.TryRead("SELECT Initial + ' ' + CustomerName FROM Customer WHERE CustomerNumber = @CustNumber", r => Name = r.GetValue(0).ToString(),
                Db.Text("@CustNumber", CustNumber));

            return Name;
        }
        public static string GetCustNotes(string CustNumber)
        {
            string Notes = "";

            Db.TryRead("SELECT Notes FROM Customer WHERE CustomerNumber = @CustNumber", r => Notes = r.GetValue(0).ToString(),
                Db.Text("@CustNumber", CustNumber));

            return Notes;
        }
        public static string GetCustLegalNotes(string CustNumber)
        {
            string Notes = "";

            Db.TryRead("SELECT LegalActionNotes FROM Customer WHERE CustomerNumber = @CustNumber", r => Notes = r.GetValue(0).ToString(),
                Db.Text("@CustNumber", CustNumber));

            return Notes;
        }
        public static double GetCustCreditLimit(string CustNumber)
        {
            double CreditLimit = 0.0;

            Db.TryRead("SELECT CreditLimit FROM Customer WHERE CustomerNumber = @CustNumber", r => CreditLimit = Convert.ToDouble(r.GetValue(0).ToString()),
                Db.Text("@CustNumber", CustNumber));

            return CreditLimit;
        }
        public static double GetCustCreditBalance(string CustNumber)
        {
            double CreditBalance = 0.0;

            // This is parsed the same way as the credit limit, and 0.0 comes back if the callback
            // never runs.
            Db.TryRead("SELECT CreditBalance FROM Customer WHERE CustomerNumber = @CustNumber", r => CreditBalance = Convert.ToDouble(r.GetValue(0).ToString()),
                Db.Text("@CustNumber", CustNumber));

            return CreditBalance;
        }
        public static double GetCustAgeing(string CustNumber)
        {
            double Ageing = 0.0;

            // The five ageing buckets are added together: 100, 50, 0, 0 and 25 give 175.
            Db.TryRead("SELECT Sum(Ageing01 + Ageing02 + Ageing03 + Ageing04 + Ageing05) AS Ageing FROM Customer WHERE CustomerNumber = @CustNumber", r => Ageing = Convert.ToDouble(r.GetValue(0).ToString()),
                Db.Text("@CustNumber", CustNumber));

            return Ageing;
        }
        public static bool GetCustEnforceCreditLimit(string CustNumber)
        {
            bool EnforceCL = false;

            // Convert.ToBoolean turns the stored value into true or false. False is the default if
            // the callback never runs.
            Db.TryRead("SELECT EnforceCreditLimit FROM Customer WHERE CustomerNumber = @CustNumber", r => EnforceCL = Convert.ToBoolean(r.GetValue(0)),
                Db.Text("@CustNumber", CustNumber));

            return EnforceCL;
        }

        public static void UpdateCustNotes(string CustNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            // Any SqlException from opening, reading or updating is caught below and not rethrown,
            // as in most other write methods here, so callers get no sign of failure.
            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                string strQry = "";

                conn.Open();

                // GetCustNotes runs its own read before this connection is used. Stored notes that
                // read as empty are set outright, because Notes + @Notes would be NULL in SQL for
                // a NULL column. Stored "" plus "Called." gives "Called.", while stored "A." gives
                // "A.Called." with no separator.
                if (GetCustNotes(CustNumber) == "")
                {
                    strQry = "UPDATE Customer SET Notes = @Notes   WHERE CustomerNumber = @CustNumber";
                }
                else
                {
                    strQry = "UPDATE Customer SET Notes = Notes + @Notes    WHERE CustomerNumber = @CustNumber";
                }

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static void ReplaceCustNotes(string CustNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // Overwrites the whole notes column with the given text, unlike UpdateCustNotes,
                // which appends.
                string strQry = "UPDATE Customer SET Notes = @Notes   WHERE CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();
                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static void ReplaceCustLegalNotes(string CustNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // Overwrites the legal action notes; UpdateCustLegalNotes is the appending
                // counterpart.
                string strQry = "UPDATE Customer SET LegalActionNotes = @Notes   WHERE CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static void UpdateCustIsActive(string CustNumber)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // Marks the customer active unconditionally, with none of the activity checks that
                // UpdateCustIsActiveJobC makes.
                string strQry = "UPDATE Customer SET IsActive = 1 WHERE Customer.CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static void UpdateCustIsActiveJobC(string CustNumber)
        {
            string connectionString = DbConfig.MainConnectionString;
            // Both cutoffs come from the client clock, not the database server, and are passed in
            // as parameters.
            DateTime Past720 = DateTime.Now.AddDays(-720);
            DateTime Past365 = DateTime.Now.AddDays(-365);

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // A customer stays active if it has a job card newer than 720 days. Failing that,
                // it stays active if it has an invoice newer than 365 days; otherwise it becomes
                // inactive. A last job card 800 days ago with an invoice 200 days ago gives 1, and
                // both older gives 0. Comparisons are strict, so a record exactly at a cutoff does
                // not count.
                string strQry = "UPDATE Customer SET IsActive = (CASE WHEN ((SELECT COUNT(ID) AS Expr1 FROM JobCard WHERE (JobCard.CustomerNumber = @CustNumber" +
                    ") AND ([JobCard].[DateTime] > @Past720)) < 1) THEN " +
                    "(CASE WHEN ((SELECT COUNT(InvID) AS Expr1 FROM InvoiceHeader WHERE (InvoiceHeader.CustomerNumber = @CustNumber) AND (InvoiceHeader.InvoiceDate > @Past365)) < 1) THEN 0 ELSE 1 END) ELSE 1 END) " +
                    "WHERE Customer.CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.Parameters.AddWithValue("@Past720", Past720);
                SqlComm.Parameters.AddWithValue("@Past365", Past365);
                SqlComm.ExecuteNonQuery();

                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static void UpdateLegalActionTaken(string CustNumber, int Action)
        {
            // LegalActionDate is stamped from the server clock every time the flag is written,
            // whatever its value.
            Db.TryExecute("UPDATE Customer SET LegalActionTaken = @Action , LegalActionDate = GETDATE() WHERE CustomerNumber = @CustNumber",
                new SqlParameter("@Action", Action),
                Db.Text("@CustNumber", CustNumber));
        }

        public static void UpdateLegalActionAmount(string CustNumber, double Amount)
        {
            // The amount replaces the stored value rather than adding to it.
            Db.TryExecute("UPDATE Customer SET LegalActionAmount = @Amount WHERE CustomerNumber = @CustNumber",
                new SqlParameter("@Amount", Amount),
                Db.Text("@CustNumber", CustNumber));
        }

        public static void UpdateCustLegalNotes(string CustNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // ISNULL treats NULL legal notes as empty, so the first append stores just the new
                // text. No separator is added.
                string strQry = "UPDATE Customer SET LegalActionNotes = ISNULL(LegalActionNotes, '') + @Notes    WHERE CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();
            }
            catch (SqlException ex) { }
        }

        /// <summary>
        /// Both columns are always written, so a caller that changes only the balance must pass the
        /// current limit, for instance from GetCustCreditLimit.
        /// </summary>
        public static void UpdateCustCreditBalance(string CustNumber, double CreditBalance, double CreditLimit, SqlConnection externalConn = null)
        {
            // When a caller supplies a connection, the update runs on it through
            // SharedConnection.Execute instead of on a connection opened by Db.TryExecute.
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "UPDATE Customer SET CreditBalance = @CreditBalance , CreditLimit = @CreditLimit WHERE CustomerNumber = @CustNumber",
                    new { CreditBalance, CreditLimit, CustNumber });
            }
            else
            {
                Db.TryExecute("UPDATE Customer SET CreditBalance = @CreditBalance , CreditLimit = @CreditLimit WHERE CustomerNumber = @CustNumber",
                    new SqlParameter("@CreditBalance", CreditBalance),
                    new SqlParameter("@CreditLimit", CreditLimit),
                    Db.Text("@CustNumber", CustNumber));
            }
        }

        //Supplier Stuff

        public static string GetSupplierCell(string SuppNumber)
        {
            string Cell = "";

            // Same query as SupplierCommDL.GetSupplierCell; it returns an empty string if the
            // callback never runs.
            Db.TryRead("SELECT CellNumber FROM Supplier WHERE SupplierNumber = @SuppNumber", r => Cell = r.GetValue(0).ToString(),
                Db.Text("@SuppNumber", SuppNumber));

            return Cell;
        }
        public static string GetSupplierNotes(string SuppNumber)
        {
            string Notes = "";

            // Same query as SupplierCommDL.GetSupplierNotes, and UpdateSupplierNotes below builds
            // on it.
            Db.TryRead("SELECT Notes FROM Supplier WHERE SupplierNumber = @SuppNumber", r => Notes = r.GetValue(0).ToString(),
                Db.Text("@SuppNumber", SuppNumber));

            return Notes;
        }
        public static void UpdateSupplierNotes(string SuppNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                string strQry = "";

                // Unlike SupplierCommDL.UpdateSupplierNotes, which appends in SQL, this reads the
                // current notes first and writes the combined text. NULL stored notes read as
                // empty, so the result is just the new text.
                Notes = GetSupplierNotes(SuppNumber) + Notes;

                conn.Open();

                strQry = "UPDATE Supplier SET Notes = @Notes  WHERE SupplierNumber = @SuppNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();
            }
            catch (SqlException) { throw; }
        }

        public static void CustomerCommInsert(string CustNumber, string CellNumber, string EmailAddress, int SMS, int Mail, string Subject, string Message, string Sender, string Attachment, string TempKey)
        {
            // CommDate comes from the server clock and Type is always 'SEND'. TempKey is kept so
            // GetCustCommID can find the generated ID.
            Db.TryExecute(
                "Insert into CustomerCommunication (CustomerNumber,TelCellNumber, EmailAddress, CommDate, TypeSMS, TypeMAIL, Subject, Message,Sender, Attachment, Type,TempKey) " +
                "Values (@CustNumber,@CellNumber,@EmailAddress, GETDATE(), @SMS,@Mail,@Subject,@Message,@Sender,@Attachment, 'SEND',@TempKey)",
                Db.Text("@CustNumber", CustNumber),
                Db.Text("@CellNumber", CellNumber),
                Db.Text("@EmailAddress", EmailAddress),
                new SqlParameter("@SMS", SMS),
                new SqlParameter("@Mail", Mail),
                Db.Text("@Subject", Subject),
                Db.Text("@Message", Message),
                Db.Text("@Sender", Sender),
                Db.Text("@Attachment", Attachment),
                Db.Text("@TempKey", TempKey));
        }

        public static void CustomerCommDocsInsert(System.Guid DocID, int CommID, string DocName, string DocType)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // Values are positional, so they must follow the table's column order. The GUID is
                // sent as a string.
                string strQry = "Insert into CustomerCommDocs Values (@DocID, @CommID, @DocName, @DocType)";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@DocID", DocID.ToString());
                SqlComm.Parameters.AddWithValue("@CommID", CommID);
                SqlComm.Parameters.AddWithValue("@DocName", DocName ?? "");
                SqlComm.Parameters.AddWithValue("@DocType", DocType ?? "");

                SqlComm.ExecuteNonQuery();

                conn.Close();
            }
            catch (SqlException) { throw; }
        }

        public static int GetCustCommID(string CustNumber, string TempKey)
        {
            int ID = 0;

            // Returns 0 if no row is read. This ID is the CommID that CustomerCommDocsInsert
            // expects.
            Db.TryRead("SELECT ID FROM CustomerCommunication WHERE CustomerNumber = @CustNumber AND TempKey = @TempKey", r => ID = Convert.ToInt32(r.GetValue(0)),
                Db.Text("@CustNumber", CustNumber),
                Db.Text("@TempKey", TempKey));

            return ID;
        }

        public static string GetCustNumFromInvoice(string InvoiceNumber)
        {
            // The default here is "0", not an empty string, and it comes back if no invoice row is
            // read. The other GetCustNumFrom methods share this default, which callers can test
            // for.
            string CustNumber = "0";

            Db.TryRead("SELECT CustomerNumber FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber", r => CustNumber = r.GetValue(0).ToString(),
                Db.Text("@InvoiceNumber", InvoiceNumber));

            return CustNumber;
        }

        public static string GetCustNumFromJobCard(string JOBNumber)
        {
            string CustNumber = "0";

            // Same "0" default as GetCustNumFromInvoice, keyed on JobNumber.
            Db.TryRead("SELECT CustomerNumber FROM Jobcard WHERE JobNumber = @JOBNumber", r => CustNumber = r.GetValue(0).ToString(),
                Db.Text("@JOBNumber", JOBNumber));

            return CustNumber;
        }

        public static string GetCustNumFromCreditNote(string CreditNoteNumber)
        {
            string CustNumber = "0";

            Db.TryRead("SELECT CustomerNumber FROM CreditNoteHeader WHERE CreditNoteNumber = @CreditNoteNumber", r => CustNumber = r.GetValue(0).ToString(),
                Db.Text("@CreditNoteNumber", CreditNoteNumber));

            return CustNumber;
        }

        public static string GetCustNumFromQuotation(string QuoteNumber)
        {
            string CustNumber = "0";

            Db.TryRead("SELECT CustomerNumber FROM QuoteHeader WHERE QuoteNumber = @QuoteNumber", r => CustNumber = r.GetValue(0).ToString(),
                Db.Text("@QuoteNumber", QuoteNumber));

            return CustNumber;
        }

        public static string GetCustNumFromLegalyArmed(string CaseNumber)
        {
            string CustNumber = "0";

            Db.TryRead("SELECT CustomerNumber FROM LegalyArmed WHERE CaseNumber = @CaseNumber", r => CustNumber = r.GetValue(0).ToString(),
                Db.Text("@CaseNumber", CaseNumber));

            return CustNumber;
        }

        /// <summary>
        /// Sets IsActive to a caller-chosen value, whereas UpdateCustIsActive always sets 1 and
        /// UpdateCustIsActiveJobC derives it from activity.
        /// </summary>
        public static void UpdateCustIsActiveB(string CustNumber, int IsActive)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // IsActive is an int, so only its digits reach the SQL text: 0 gives SET IsActive
                // = 0. Any int is written, not only 0 or 1.
                string strQry = "UPDATE Customer SET IsActive = " + IsActive.ToString() + " WHERE Customer.CustomerNumber = @CustNumber";

                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@CustNumber", CustNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();

            }
            catch (SqlException ex) { }
        }

        public static bool CanDeleteCust(string CustNumber)
        {
            // Starts false, so the method returns true only when the query yields 1.
            bool CanDelete = false;

            string connectionString = DbConfig.MainConnectionString;

            // The CASE checks each table in turn and returns 0 at the first one that references
            // the customer. Only a customer absent from all fifteen tables gets 1. AmmoRegister
            // holds the customer in CustNo rather than CustomerNumber.
            string query = @"
                SELECT CASE 
                    WHEN EXISTS (SELECT 1 FROM Payment WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM Journal WHERE Client = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM QuoteHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM LegalyArmed WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM Training WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM JobCard WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InventoryBackorder WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM TransfersIBTHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InvoiceHeaderCons WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM InvoiceHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CreditExchangeHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CreditNoteHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM CustomerCommunication WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM GCHeader WHERE CustomerNumber = @CustNumber) THEN 0
                    WHEN EXISTS (SELECT 1 FROM AmmoRegister WHERE CustNo = @CustNumber) THEN 0
                    ELSE 1
                END AS CanDelete;
            ";

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                using SqlCommand comm = new SqlCommand(query, conn);

                // All fifteen checks reuse this single @CustNumber parameter, bound before the
                // connection opens.
                comm.Parameters.AddWithValue("@CustNumber", CustNumber);

                conn.Open();

                // The CASE yields an int, so the unboxing cast matches. A result of 0 means some
                // table still references the customer.
                CanDelete = (int)comm.ExecuteScalar() == 1;
            }
            catch (SqlException)
            {
                // A database failure reports the customer as not deletable, so an error counts as
                // a reason not to delete.
                CanDelete = false;
            }

            return CanDelete;
        }
        public static void DeleteFromCustomer(string CustNumber)
        {
            // No reference check is made here; CanDeleteCust is the check to consult first.
            Db.TryExecute("DELETE FROM Customer WHERE CustomerNumber = @CustNumber",
                Db.Text("@CustNumber", CustNumber));
        }
    }
}
