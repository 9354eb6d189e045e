/*
 * Reads and writes supplier contact details and notes, logs outgoing supplier messages and links
 * documents to them. A message is logged by SupplierCommInsert with a caller-chosen TempKey.
 * GetSuppCommID then finds its generated ID by supplier and that key, and SupplierCommDocsInsert
 * links each document to that ID, so the three calls run in that order. Simple reads and writes go
 * through the Db helpers, while the note append and document insert open their own SqlConnection
 * from DbConfig.MainConnectionString.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia
{
    public static partial class SupplierCommDL
    {
        /// <summary>
        /// The empty default is what comes back if the read callback never runs, for example when
        /// no supplier row is read.
        /// </summary>
        public static string GetSupplierCell(string SuppNumber)
        {
            string Cell = "";

            Db.TryRead("SELECT CellNumber FROM Supplier WHERE SupplierNumber = @SuppNumber", r => Cell = r.GetValue(0).ToString(),
                Db.Text("@SuppNumber", SuppNumber));

            return Cell;
        }

        public static string GetSupplierNotes(string SuppNumber)
        {
            string Notes = "";

            Db.TryRead("SELECT Notes FROM Supplier WHERE SupplierNumber = @SuppNumber", r => Notes = r.GetValue(0).ToString(),
                Db.Text("@SuppNumber", SuppNumber));

            return Notes;
        }

        public static void UpdateSupplierNotes(string SuppNumber, string Notes)
        {
            string connectionString = DbConfig.MainConnectionString;

            // Any SqlException from opening or updating is caught below and rethrown, so the
            // caller learns when the notes did not change.
            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // The append happens in SQL, so existing notes never pass through the client, and
                // no separator is added: stored "Paid." plus "Late." becomes "Paid.Late.".
                string strQry = "UPDATE Supplier SET Notes = Notes + @Notes WHERE SupplierNumber = @SuppNumber";
                SqlCommand SqlComm = new SqlCommand(strQry, conn) { CommandType = System.Data.CommandType.Text };
                SqlComm.Parameters.AddWithValue("@Notes", Notes);
                SqlComm.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                SqlComm.ExecuteNonQuery();

                conn.Close();
            }
            catch (SqlException) { throw; }
        }

        public static void SupplierCommInsert(string SuppNumber, string CellNumber, string EmailAddress, int SMS, int Mail, string Subject, string Message, string Sender, string Attachment, string TempKey)
        {
            // CommDate comes from the database server clock and Type is always 'SEND'. TempKey is
            // stored so GetSuppCommID can find this row's generated ID afterwards.
            Db.TryExecute(
                "Insert into SupplierCommunication (SupplierNumber,TelCellNumber, EmailAddress, CommDate, TypeSMS, TypeMAIL, Subject, Message,Sender, Attachment, Type,TempKey) " +
                "Values (@SuppNumber,@CellNumber,@EmailAddress, GETDATE(), @SMS,@Mail,@Subject,@Message,@Sender,@Attachment, 'SEND',@TempKey)",
                Db.Text("@SuppNumber", SuppNumber),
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

        public static void SupplierCommDocsInsert(System.Guid DocID, int CommID, string DocName, string DocType)
        {
            string connectionString = DbConfig.MainConnectionString;

            try
            {
                using SqlConnection conn = new SqlConnection(connectionString);

                conn.Open();

                // No column list is given, so the four values must follow the table's column
                // order. The GUID is sent in its string form.
                string strQry = "Insert into SupplierCommDocs Values (@DocID, @CommID, @DocName, @DocType)";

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

        /// <summary>
        /// Returns 0 if no row is read. If several rows share the supplier and TempKey, each read
        /// overwrites ID.
        /// </summary>
        public static int GetSuppCommID(string SuppNumber, string TempKey)
        {
            int ID = 0;

            Db.TryRead("SELECT ID FROM SupplierCommunication WHERE SupplierNumber = @SuppNumber AND TempKey = @TempKey", r => ID = Convert.ToInt32(r.GetValue(0)),
                Db.Text("@SuppNumber", SuppNumber),
                Db.Text("@TempKey", TempKey));

            return ID;
        }

        /// <summary>
        /// Deleted is written exactly as passed, and the code does not limit it to 0 or 1.
        /// </summary>
        public static void UpdateSupplierDeleted(string SuppNumber, int Deleted)
        {
            Db.TryExecute("UPDATE Supplier SET Deleted = @Deleted WHERE SupplierNumber = @SuppNumber",
                new SqlParameter("@Deleted", Deleted),
                Db.Text("@SuppNumber", SuppNumber));
        }
    }
}
