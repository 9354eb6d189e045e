/*
 * Reads and writes firearms register data in SQL Server. FIREARMSALL holds one row per registered
 * firearm, keyed by ID (the FARegID used throughout), with SERNUM and REG as lookup columns.
 * FirearmRETFirearms, FirearmDispatch, FAVerifyHistory, FANotes and InventorySerialNumber hold
 * related records, matched by FARegID or by serial number. When no row matches, a lookup returns a
 * fixed default such as "", "NONE", "0", 0 or the current time, so callers cannot tell a missing
 * row from a stored value equal to that default. Each dispatch, location or verification write
 * touches one table only, so keeping the tables in step means calling each matching method.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace EldaRia
{
    /// <summary>
    /// Holds no fields. Each method either opens its own connection or uses one passed in by the
    /// caller.
    /// </summary>
    public static partial class FirearmsDL
    {
        /// <summary>
        /// Reads the FirearmsInvGroup setting from Parameters. The result stays "" when no row
        /// comes back, and a NULL column also yields "" because DBNull converts to an empty string.
        /// </summary>
        public static string GetFirearmsInventoryGroup()
        {
            string FAGroup = "";

            Db.TryRead("SELECT FirearmsInvGroup FROM Parameters", reader =>
            {
                FAGroup = reader.GetValue(0).ToString();
            });

            return FAGroup;
        }

        /// <summary>
        /// An unknown supplier number returns "NONE", while a supplier whose FARLicense is NULL
        /// returns "", so callers can tell the two apart.
        /// </summary>
        public static string GetSupplierFARLicense(string SuppNumber)
        {
            string FARLicense = "NONE";

            Db.TryRead("SELECT FARLicense FROM Supplier WHERE SupplierNumber = @SuppNumber",
                reader => { FARLicense = reader.GetValue(0).ToString(); },
                Db.Text("@SuppNumber", SuppNumber));

            return FARLicense;
        }

        /// <summary>
        /// Same pattern as GetFirearmsInventoryGroup: "" both when Parameters has no row and when
        /// UsedFirearmItemCode is NULL.
        /// </summary>
        public static string GetUsedFirearmsItemcode()
        {
            string UFACode = "";

            Db.TryRead("SELECT UsedFirearmItemCode FROM Parameters", reader =>
            {
                UFACode = reader.GetValue(0).ToString();
            });

            return UFACode;
        }

        /// <summary>
        /// Both serial and register number must match the same row. Example: if ID 42 has REG
        /// "R100" and SERNUM "X1", then ("X1", "R100") returns 42 and ("X2", "R100") returns 0. The
        /// ID is converted through its string form.
        /// </summary>
        public static int GetFARegID(string SerialNumber, string RegisterNumber)
        {
            int FARegID = 0;

            Db.TryRead("SELECT [ID] FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND REG = @RegisterNumber",
                reader => { FARegID = Convert.ToInt32(reader.GetValue(0).ToString()); },
                Db.Text("@SerialNumber", SerialNumber), Db.Text("@RegisterNumber", RegisterNumber));

            return FARegID;
        }

        /// <summary>
        /// Matches on register number alone. If several rows share the number and each reaches the
        /// callback, the ID from the last row read is returned.
        /// </summary>
        public static int GetFARegID(string RegisterNumber)
        {
            int FARegID = 0;

            Db.TryRead("SELECT [ID] FROM FIREARMSALL WHERE REG = @RegisterNumber",
                reader => { FARegID = Convert.ToInt32(reader.GetValue(0).ToString()); },
                Db.Text("@RegisterNumber", RegisterNumber));

            return FARegID;
        }

        /// <summary>
        /// Returns "" both when no row has this register number and when its SERNUM is NULL.
        /// </summary>
        public static string GetFASerialNumber(string RegisterNumber)
        {
            string SerialNumber = "";

            Db.TryRead("SELECT SERNUM FROM FIREARMSALL WHERE REG = @RegisterNumber",
                reader => { SerialNumber = reader.GetValue(0).ToString(); },
                Db.Text("@RegisterNumber", RegisterNumber));

            return SerialNumber;
        }

        /// <summary>
        /// Returns the string "0" when the serial and ID pair matches no row, which differs from
        /// the int 0 that GetFARegID returns for not found.
        /// </summary>
        public static string GetFARegNum(string SerialNumber, int FARegID)
        {
            string RegNumber = "0";

            Db.TryRead("SELECT [REG] FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND ID = @FARegID",
                reader => { RegNumber = reader.GetValue(0).ToString(); },
                Db.Text("@SerialNumber", SerialNumber), new SqlParameter("@FARegID", FARegID));

            return RegNumber;
        }

        /// <summary>
        /// With the DateTime.Now default, a firearm with no FirearmDispatch row reports the moment
        /// of the call as its dispatch date. The stored value is turned into text and parsed back
        /// with Convert.ToDateTime, so the current culture's date format applies both ways.
        /// </summary>
        public static DateTime GetFADispDate(string SerialNumber, int FARegID)
        {
            DateTime Dispatchdate = DateTime.Now;

            Db.TryRead("SELECT DispatchDate FROM FirearmDispatch WHERE SerialNumber = @SerialNumber AND FARegID = @FARegID",
                reader => { Dispatchdate = Convert.ToDateTime(reader.GetValue(0).ToString()); },
                Db.Text("@SerialNumber", SerialNumber), new SqlParameter("@FARegID", FARegID));

            return Dispatchdate;
        }

        /// <summary>
        /// Goes through SharedConnection.Execute with an anonymous object whose property names
        /// match the @ parameters, passing externalConn through even when it is null. InvoiceDate
        /// and LastActionDate both come from the database server clock via GETDATE().
        /// </summary>
        public static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime ThisDate, int FARegID, SqlConnection externalConn = null)
        {

            SharedConnection.Execute(externalConn, @"UPDATE FIREARMSALL SET InvoiceNO = @InvoiceNumber, InvoiceDate = GETDATE(), LastActionDate = GETDATE() WHERE ID = @FARegID",
                new { InvoiceNumber = InvoiceNumber, FARegID = FARegID });
        }



        /// <summary>
        /// Does the same update but also requires SERNUM to match, so a serial that differs from
        /// the row with this ID changes nothing. It runs through Db.TryExecute rather than a
        /// caller's connection.
        /// </summary>
        public static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime ThisDate, string SerNumber, int FARegID)
        {
            Db.TryExecute(@"UPDATE FIREARMSALL SET InvoiceNO = @InvoiceNumber , InvoiceDate = GETDATE(), LastActionDate = GETDATE() WHERE SERNUM = @SerNumber AND ID = @FARegID",
                Db.Text("@InvoiceNumber", InvoiceNumber),
                Db.Text("@SerNumber", SerNumber),
                new SqlParameter("@FARegID", FARegID));
        }

        /// <summary>
        /// Updates every FirearmRETFirearms row with this FARegID. Only the invoice number and a
        /// server-time InvoiceDate are set here.
        /// </summary>
        public static void UpdateInvNoAndDateFARetFA(string InvoiceNumber, DateTime ThisDate, int FARegID, SqlConnection externalConn = null)
        {

            SharedConnection.Execute(externalConn, @"UPDATE FirearmRETFirearms SET InvoiceNumber = @InvoiceNumber, InvoiceDate = GETDATE() WHERE FARegID = @FARegID",
                new { InvoiceNumber = InvoiceNumber, FARegID = FARegID });
        }

        /// <summary>
        /// Both branches delete only where serial and ID match together. With externalConn the
        /// delete runs on the caller's connection through SharedConnection; otherwise Db.TryExecute
        /// handles it. Rows in other tables that refer to this FARegID are not touched.
        /// </summary>
        public static void FirearmsRegisterDelete(string SerialNumber, int FARegID, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, @"DELETE FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND ID = @FARegID",
                    new { SerialNumber = SerialNumber, FARegID = FARegID });
            }
            else
            {
                Db.TryExecute("DELETE FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND ID = @FARegID", Db.Text("@SerialNumber", SerialNumber), new SqlParameter("@FARegID", FARegID));
            }
        }

        /// <summary>
        /// Sets the Verify flag, stamps LastStockVerify with server time and records the user. The
        /// matching audit row in FAVerifyHistory is written separately by FAVerifyHistoryInsert.
        /// </summary>
        public static void UpdateFAALLVerify(string ByUser, int FARegID)
        {
            Db.TryExecute(@"UPDATE FIREARMSALL SET Verify = 1, LastStockVerify = GETDATE(), UpdatedBy = @ByUser WHERE ID = @FARegID", Db.Text("@ByUser", ByUser), new SqlParameter("@FARegID", FARegID));
        }

        /// <summary>
        /// Takes the firearm out of stock: OnHand becomes 0, Dispatched becomes 1 and the
        /// recipient's name, address and ID number are stored. DispatchDate comes from the
        /// argument, while LastActionDate uses server time.
        /// </summary>
        public static void UpdateFAALLDispatched(string CustomerName, string Address, string IdNumber, System.DateTime DispDate, int FARegID)
        {

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                // Each call opens a fresh connection, so this update runs apart from any
                // connection or transaction the caller holds. The using block disposes it even if
                // the command throws.
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FIREARMSALL SET OnHand = 0,[RecName] = @CustomerName , Dispatched = 1, [RecAddress] = @Address , [RecIDNO] = @IdNumber , DispatchDate = @DispDate , LastActionDate = GETDATE() WHERE ID = @FARegID", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@CustomerName", CustomerName);
                    tempCmd.Parameters.AddWithValue("@Address", Address);
                    tempCmd.Parameters.AddWithValue("@IdNumber", IdNumber);
                    tempCmd.Parameters.AddWithValue("@DispDate", DispDate);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SqlException, including one raised while opening the connection, ends the
                // method without telling the caller. Exceptions of other types propagate.
                return;
            }
        }

        /// <summary>
        /// Along with the dispatcher, date and legal owner licence, this sets TransactionCompleted
        /// = 1 on every FirearmRETFirearms row with this FARegID.
        /// </summary>
        public static void UpdateFirearmRETFirearmsDispatched(string UserName, System.DateTime DispDate, string LOLicNumber, int FARegID)
        {

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FirearmRETFirearms SET DispatchedBy = @UserName,  DispatchDate = @DispDate  , TransactionCompleted = 1, LegalOwnerLicenseNumber = @LOLicNumber   WHERE FARegID = @FARegID", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    // A null user name is sent as "", because SqlClient refuses a parameter whose
                    // value is null rather than DBNull. That refusal would surface as a
                    // SqlException and be caught below.
                    tempCmd.Parameters.AddWithValue("@UserName", UserName ?? "");
                    tempCmd.Parameters.AddWithValue("@DispDate", DispDate);
                    tempCmd.Parameters.AddWithValue("@LOLicNumber", LOLicNumber);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }

        /// <summary>
        /// Changes only DispatchedBy and DispatchDate, matching rows by FARegID alone, whereas
        /// GetFADispDate reads this table by SerialNumber and FARegID together.
        /// </summary>
        public static void UpdateFirearmDispatchDispatched(string UserName, System.DateTime DispDate, int FARegID)
        {
            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FirearmDispatch SET DispatchedBy = @UserName,  DispatchDate = @DispDate     WHERE FARegID = @FARegID", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@UserName", UserName ?? "");
                    tempCmd.Parameters.AddWithValue("@DispDate", DispDate);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }

        /// <summary>
        /// Changes only Location and leaves LastActionDate alone, unlike the dispatch and invoice
        /// updates on this table.
        /// </summary>
        public static void UpdateFAALLLocation(string Location, int FARegID)
        {

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FIREARMSALL SET Location = @Location  WHERE ID = @FARegID", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@Location", Location);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }

        /// <summary>
        /// Writes the location into FirearmRETFirearms.StorageLocation. It is independent of
        /// UpdateFAALLLocation, so each table is updated only by its own call.
        /// </summary>
        public static void UpdateFirearmRETFirearmsLocation(string Location, int FARegID)
        {

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FirearmRETFirearms SET StorageLocation = @Location  WHERE FARegID = @FARegID", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@Location", Location);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }

        /// <summary>
        /// Any returned row sets true, so the column value itself is never looked at; zero rows
        /// leave false.
        /// </summary>
        public static bool IsRegisterNumberInUse(string RegNumber)
        {
            bool InUse = false;

            Db.TryRead("SELECT REG from FIREARMSALL where REG = @RegNumber",
                reader => { InUse = true; },
                Db.Text("@RegNumber", RegNumber));

            return InUse;
        }


        /// <summary>
        /// Reads Dispatched from InventorySerialNumber, not the FIREARMSALL flag that
        /// UpdateFAALLDispatched sets. A missing row and a NULL value both give false.
        /// </summary>
        public static bool IsFADispatched(int FARegID)
        {
            bool Dispatched = false;

            Db.TryRead("SELECT Dispatched from InventorySerialNumber where FARegID = @FARegID",
                reader =>
                {
                    // A NULL column is checked first because Convert.ToBoolean throws on DBNull.
                    if (reader.GetValue(0) == DBNull.Value)
                    {
                        Dispatched = false;
                    }
                    else Dispatched = Convert.ToBoolean(reader.GetValue(0));
                },
                new SqlParameter("@FARegID", FARegID));

            return Dispatched;
        }

        /// <summary>
        /// Inserts one history row per call without checking for duplicates, so verifying the same
        /// serial twice in a period leaves two rows. VerifyDate is whatever the caller passes, not
        /// server time.
        /// </summary>
        public static void FAVerifyHistoryInsert(string SerialNumber, string ItemCode, DateTime VerifyDate, string VerifyUser, string VerifyType, string VerifyPeriod, int FARegID)
        {

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("INSERT INTO FAVerifyHistory (SerialNumber,ItemCode,VerifyDate,VerifyUser,VerifyType,VerifyPeriod, FARegID ) VALUES (@SerialNumber,@ItemCode , @VerifyDate,@VerifyUser,@VerifyType,@VerifyPeriod,@FARegID)", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    tempCmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    tempCmd.Parameters.AddWithValue("@VerifyDate", VerifyDate);
                    tempCmd.Parameters.AddWithValue("@VerifyUser", VerifyUser);
                    tempCmd.Parameters.AddWithValue("@VerifyType", VerifyType);
                    tempCmd.Parameters.AddWithValue("@VerifyPeriod", VerifyPeriod);
                    tempCmd.Parameters.AddWithValue("@FARegID", FARegID);

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }

        /// <summary>
        /// Finds the verification period whose DateFrom to DateTo range contains the current
        /// moment, with both ends inclusive. It returns "" when no range matches.
        /// </summary>
        public static string GetFAVerifyPeriod()
        {
            string FAVerifyPeriod = "";

            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("SELECT FAVerifyPeriod FROM FAVerifyPeriod WHERE @Now >=  DateFrom  AND @Now <=  DateTo ", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    // @Now comes from the client's local clock, unlike the GETDATE() stamps used
                    // in the updates above.
                    tempCmd.Parameters.AddWithValue("@Now", DateTime.Now);

                    System.Data.SqlClient.SqlDataReader dr = tempCmd.ExecuteReader();
                    // Every matching row is read and each overwrites the last. With overlapping
                    // ranges the result is the last row returned, which has no fixed order because
                    // the query has no ORDER BY.
                    while (dr.Read())
                    {
                        FAVerifyPeriod = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SqlException returns whatever was read so far, which is "" if no row had been
                // read yet.
                return FAVerifyPeriod;
            }

            return FAVerifyPeriod;
        }

        /// <summary>
        /// The filter uses the literal VerifyType 'FAIntVerify'. History rows count here only when
        /// FAVerifyHistoryInsert was called with that VerifyType and the same period text, such as
        /// the value from GetFAVerifyPeriod.
        /// </summary>
        public static bool IsFAVerified(string SerialNumber, string FAVerifyPeriod)
        {
            bool IsVerified = true;

            Db.TryRead("SELECT SerialNumber from FAVerifyHistory where SerialNumber = @SerialNumber AND VerifyPeriod = @FAVerifyPeriod AND VerifyType = 'FAIntVerify'",
                reader =>
                {

                if (reader.GetValue(0) == DBNull.Value)
                {
                    IsVerified = true;
                }
                else IsVerified = false;
                }, Db.Text("@SerialNumber", SerialNumber), Db.Text("@FAVerifyPeriod", FAVerifyPeriod));

            return IsVerified;
        }

        /// <summary>
        /// Returns "" when the serial has no FANotes row or its Notes is NULL. UpdateFANotes treats
        /// "" as having no existing notes.
        /// </summary>
        public static string GetFANotes(string SerialNumber)
        {
            string Notes = "";

            Db.TryRead("SELECT Notes FROM FANotes WHERE SerialNumber = @SerialNumber",
                reader => { Notes = reader.GetValue(0).ToString(); },
                Db.Text("@SerialNumber", SerialNumber));

            return Notes;
        }

        /// <summary>
        /// Adds new text after any existing notes with no separator. Example: stored "abc" plus
        /// Notes "def" is written back as "abcdef".
        /// </summary>
        public static void UpdateFANotes(string SerialNumber, string Notes)
        {
            string MainConnectionString = DbConfig.MainConnectionString;
            try
            {
                using (System.Data.SqlClient.SqlConnection tempConn = new System.Data.SqlClient.SqlConnection(MainConnectionString))
                {
                    tempConn.Open();
                    // The existing text is fetched through GetFANotes before the UPDATE so that
                    // the combined value is written in one statement.
                    string Note = FirearmsDL.GetFANotes(SerialNumber);
                    if (Note != "")
                    {
                        Notes = Note + Notes;
                    }
                    // This is an UPDATE only: if the serial has no FANotes row, nothing matches
                    // and the notes are not stored.
                    System.Data.SqlClient.SqlCommand tempCmd = new System.Data.SqlClient.SqlCommand("UPDATE FANotes SET Notes = @Notes    WHERE SerialNumber = @SerialNumber", tempConn);
                    tempCmd.CommandType = System.Data.CommandType.Text;
                    tempCmd.Parameters.AddWithValue("@Notes", Notes);
                    // A null serial is sent as "" so the parameter is still supplied and the
                    // command runs.
                    tempCmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    tempCmd.ExecuteNonQuery();
                    tempConn.Close();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                return;
            }
        }
    }
}
