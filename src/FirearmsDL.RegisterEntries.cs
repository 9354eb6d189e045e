/*
 * Static data-access helpers for a firearms register, each opening its own SqlConnection, running
 * one SQL statement against FIREARMSALL, FirearmRETFirearms, FirearmRETLegalOwner or FANotes, and
 * letting the using block dispose the connection. The methods share no state of their own; they
 * depend only on DbConfig.MainConnectionString and, for the inserts that record who acted,
 * AppSession.UserName. FIREARMSALL rows are addressed by their ID column, which the methods take
 * as an int named FARegID, while FirearmRETFirearms rows are matched on their own FARegID column,
 * filled from the same kind of argument. Every method catches SqlException and carries on, so a
 * failed read returns its starting value (0, "", "None" or false) and a failed write leaves the
 * tables as they were.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Drawing.Printing;

using System.Threading;
using System.Configuration;

namespace EldaRia
{
  public static partial class FirearmsDL
    {
        #region Firearms - Workings
















   /// <summary>
   /// Returns the ID of the FirearmRETLegalOwner row whose LegalOwnerName equals LOName, or 0 when
   /// no row matches or a SqlException is caught. If several rows share the name, each read
   /// overwrites GetValue, so the ID of the last row the reader returns wins.
   /// </summary>
   public     static int GetLegalOwnerID(string LOName)
        {

            int GetValue = 0;
            // Makes the next ConfigurationManager read of the connectionStrings section reload it
            // from the configuration file, so edits made while the program runs are picked up;
            // every method here repeats this before building its connection.
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT [ID] FROM FirearmRETLegalOwner where LegalOwnerName = @LOName";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    // A parameter whose value is null is treated by SqlClient as not supplied, and
                    // SQL Server rejects the query; mapping null to "" instead matches only owners
                    // stored with an empty name.
                    cmd.Parameters.AddWithValue("@LOName", LOName ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The column value goes through its string form before conversion, e.g. an
                        // ID of 17 becomes "17" and then 17.
                        GetValue = Convert.ToInt32(dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }


        /// <summary>
        /// Puts the FIREARMSALL row with ID FARegID back in stock: Dispatched becomes 0, OnHand
        /// becomes 1 and LastActionDate takes the server's current time. If no row has that ID the
        /// UPDATE affects nothing and no error is raised.
        /// </summary>
        public static void UpdateFALLDISPToOnHand(string InvoiceNumber, DateTime ThisDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // FARegID is an int, so concatenation can only add digits, e.g. 42 gives
                    // "WHERE ID = 42".
                    string SQLString = "UPDATE FIREARMSALL SET Dispatched = 0  , OnHand = 1 , LastActionDate = GETDATE() WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }


   /// <summary>
   /// Adds a FIREARMSALL row for a firearm taken in from a supplier. InvType, InvCAT and InvGroup2
   /// land in TYPE, MODEL and CALIBRE, and the supplier details fill NAME, IDNO and ADDRESS. The
   /// row starts on hand (OnHand 1) with TransferEstate, Dispatched, Verify, AwaitingLicense and
   /// AwaitingDel at 0, and the three recipient columns set to 'NONE'.
   /// </summary>
   public     static void FirearmsRegisterInsert(string SupplierName, string SupplierAddr, string IDNO, string InvType, string InvCAT, string InvGroup2, string SerialNumber, int StorageOnly, string RegNum)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // The DATE column gets today's date as text built on the client with the
                    // current culture's short date pattern, so its layout follows that machine's
                    // regional settings, whereas LastStockVerify takes the server's GETDATE().
                    string SQLString = "INSERT INTO FIREARMSALL (REG,[DATE], NAME,IDNO, ADDRESS, TYPE, MODEL, CALIBRE, SERNUM, OnHand , LastStockVerify, UpdatedBy,TransferEstate,StorageOnly,RecName, RecAddress, RecIDNO, Dispatched, Verify, AwaitingLicense, AwaitingDel ) VALUES (@RegNum, '" + DateTime.Now.ToShortDateString() + "' ,@SupplierName,@IDNO,@SupplierAddr,@InvType,@InvCAT ,@InvGroup2 ,@SerialNumber , 1 ,GETDATE(),@UpdatedBy,0,@StorageOnly ,'NONE','NONE','NONE', 0,0,0,0)";


                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    // Apart from UpdatedBy these values are passed as given; a null one leaves its
                    // parameter unsupplied, SQL Server rejects the INSERT, the SqlException is
                    // caught and no row is added.
                    cmd.Parameters.AddWithValue("@RegNum", RegNum);
                    cmd.Parameters.AddWithValue("@SupplierName", SupplierName);
                    cmd.Parameters.AddWithValue("@SupplierAddr", SupplierAddr);
                    cmd.Parameters.AddWithValue("@IDNO", IDNO);
                    cmd.Parameters.AddWithValue("@InvType", InvType);
                    cmd.Parameters.AddWithValue("@InvCAT", InvCAT);
                    cmd.Parameters.AddWithValue("@InvGroup2", InvGroup2);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@StorageOnly", StorageOnly);
                    // The user name is read from the shared AppSession state. A null
                    // name is stored as "".
                    cmd.Parameters.AddWithValue("@UpdatedBy", AppSession.UserName ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

    /// <summary>
    /// Adds a FIREARMSALL row for a firearm received on transfer, holding the legal owner's name,
    /// address and ID number with the firearm details. Invoice and job text columns are empty, the
    /// invoice, job, stock-verify and dispatch date columns take server time, and the row is marked
    /// on hand and verified. This method, FirearmsRegisterInsertSell and
    /// FirearmsRegisterInsertStoreOnly send the same columns and differ only in the TransferEstate
    /// and StorageOnly flags.
    /// </summary>
    public    static void FirearmsRegisterInsertTransfer(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // Values are matched to columns by position: after @SerialNumber the literals
                    // run ETC 0, Field11 '', INVOICENO '', INVOICEDATE, JOBNO '', JOBOPENDATE,
                    // JOBDISPDATE, then DISPStatus 0, OnHand 1, TransferEstate 1, StorageOnly 0.
                    // Any column added to one list needs a value at the same place in the other.
                    string SQLString = "INSERT INTO FIREARMSALL (REG,[DATE], NAME,ADDRESS, IDNO, TYPE, MODEL, CALIBRE, SERNUM, ETC, Field11, INVOICENO, INVOICEDATE, JOBNO, JOBOPENDATE, JOBDISPDATE, DISPStatus, OnHand ,TransferEstate, StorageOnly, LastStockVerify,  UpdatedBy, Location, Verify, Dispatched, AwaitingLicense, AwaitingDel, DispatchDate) VALUES (@RegID, '" + DateTime.Now.ToShortDateString() + "' ,@LOName,@Address ,@LOIDNO ,@Type ,@Model ,@Calibre ,@SerialNumber,0,'','',GETDATE(),'',GETDATE(),GETDATE(),0, 1, 1,0 ,GETDATE(),@UpdatedBy,@Location,1,0,0,0,GETDATE())";
                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@LOIDNO", LOIDNO);
                    cmd.Parameters.AddWithValue("@LOName", LOName);
                    cmd.Parameters.AddWithValue("@Address", Address);
                    cmd.Parameters.AddWithValue("@Type", Type);
                    cmd.Parameters.AddWithValue("@Model", Model);
                    cmd.Parameters.AddWithValue("@Calibre", Calibre);
                    // Only RegID, Location and the user name are mapped from null to ""; a null in
                    // any of the other seven values makes the INSERT fail and be skipped silently.
                    cmd.Parameters.AddWithValue("@RegID", RegID ?? "");
                    cmd.Parameters.AddWithValue("@UpdatedBy", AppSession.UserName ?? "");
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

   /// <summary>
   /// Adds the same kind of FIREARMSALL row as FirearmsRegisterInsertTransfer, but with
   /// TransferEstate and StorageOnly both 0, so it is recorded as neither a transfer nor
   /// storage-only.
   /// </summary>
   public     static void FirearmsRegisterInsertSell(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // The literal run "0, 1, 0,0" fills DISPStatus, OnHand, TransferEstate and
                    // StorageOnly in that order.
                    string SQLString = "INSERT INTO FIREARMSALL (REG,[DATE], NAME,ADDRESS, IDNO, TYPE, MODEL, CALIBRE, SERNUM, ETC, Field11, INVOICENO, INVOICEDATE, JOBNO, JOBOPENDATE, JOBDISPDATE, DISPStatus, OnHand ,TransferEstate, StorageOnly, LastStockVerify,  UpdatedBy, Location, Verify, Dispatched, AwaitingLicense, AwaitingDel, DispatchDate) VALUES (@RegID,'" + DateTime.Now.ToShortDateString() + "' ,@LOName ,@Address ,@LOIDNO ,@Type ,@Model ,@Calibre,@SerialNumber ,0,'','',GETDATE(),'',GETDATE(),GETDATE(),0, 1, 0,0 ,GETDATE(),@UpdatedBy,@Location,1,0,0,0,GETDATE())";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@LOIDNO", LOIDNO);
                    cmd.Parameters.AddWithValue("@LOName", LOName);
                    cmd.Parameters.AddWithValue("@Address", Address);
                    cmd.Parameters.AddWithValue("@Type", Type);
                    cmd.Parameters.AddWithValue("@Model", Model);
                    cmd.Parameters.AddWithValue("@Calibre", Calibre);
                    cmd.Parameters.AddWithValue("@RegID", RegID ?? "");
                    cmd.Parameters.AddWithValue("@UpdatedBy", AppSession.UserName ?? "");
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }


    /// <summary>
    /// Adds the same kind of FIREARMSALL row as the transfer and sell inserts, but with StorageOnly
    /// 1 and TransferEstate 0.
    /// </summary>
    public    static void FirearmsRegisterInsertStoreOnly(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // Here the run "0, 1, 0,1" sets DISPStatus 0, OnHand 1, TransferEstate 0 and
                    // StorageOnly 1.
                    string SQLString = "INSERT INTO FIREARMSALL (REG,[DATE], NAME,ADDRESS, IDNO, TYPE, MODEL, CALIBRE, SERNUM, ETC, Field11, INVOICENO, INVOICEDATE, JOBNO, JOBOPENDATE, JOBDISPDATE, DISPStatus, OnHand ,TransferEstate, StorageOnly, LastStockVerify,  UpdatedBy, Location, Verify, Dispatched, AwaitingLicense, AwaitingDel, DispatchDate) VALUES (@RegID, '" + DateTime.Now.ToShortDateString() + "' ,@LOName ,@Address,@LOIDNO,@Type,@Model,@Calibre, @SerialNumber ,0,'','',GETDATE(),'',GETDATE(),GETDATE(),0, 1, 0,1 ,GETDATE(),@UpdatedBy,@Location,1,0,0,0,GETDATE())";
                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@LOIDNO", LOIDNO);
                    cmd.Parameters.AddWithValue("@LOName", LOName);
                    cmd.Parameters.AddWithValue("@Address", Address);
                    cmd.Parameters.AddWithValue("@Type", Type);
                    cmd.Parameters.AddWithValue("@Model", Model);
                    cmd.Parameters.AddWithValue("@Calibre", Calibre);
                    cmd.Parameters.AddWithValue("@RegID", RegID ?? "");
                    cmd.Parameters.AddWithValue("@UpdatedBy", AppSession.UserName ?? "");
                    cmd.Parameters.AddWithValue("@Location", Location ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

   /// <summary>
   /// Rewrites serial and registration number on the FIREARMSALL row with ID FARegID, marks it on
   /// hand, sets TransferEstate and StorageOnly from the two ints, and stamps LastActionDate with
   /// server time. UpdateFirearmRETFirearmsSERNUMREGNUM sets the matching two columns in
   /// FirearmRETFirearms.
   /// </summary>
   public     static void UpdateFAALL(string SerialNumber, string RegNumber, int Transfer, int StorageOnly, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // The three ints go in as digits, e.g. Transfer 1, StorageOnly 0 and FARegID
                    // 42 give "TransferEstate = 1 , StorageOnly = 0 , ... WHERE ID = 42"; the two
                    // strings are passed as parameters.
                    string SQLString = "UPDATE FIREARMSALL SET SERNUM = @SerialNumber ,REG = @RegNumber , OnHand = 1 , TransferEstate = " + Transfer + " , StorageOnly = " + StorageOnly + " , LastActionDate = GETDATE() WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegNumber", RegNumber);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

        /// <summary>
        /// Sets SerNumber and RegNumber on every FirearmRETFirearms row whose FARegID column equals
        /// FARegID; zero matching rows means no change and no error.
        /// </summary>
        public static void UpdateFirearmRETFirearmsSERNUMREGNUM(string SerialNumber, string RegNumber,  int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FirearmRETFirearms SET SerNumber = @SerialNumber ,RegNumber = @RegNumber   WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegNumber", RegNumber);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

    /// <summary>
    /// Sets StorageOnly on the FIREARMSALL row with ID FARegID to the given number, e.g. 1 or 0,
    /// and refreshes LastActionDate; no other flag is touched.
    /// </summary>
    public     static void UpdateFAALLStorageOnly(Int32 Storage, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET StorageOnly = " + Storage + " , LastActionDate = GETDATE() WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }


        /// <summary>
        /// Returns the TransactionType of a FirearmRETFirearms row with the given FARegID, or ""
        /// when none exists or a SqlException is caught. With several rows each read overwrites the
        /// result, so the value comes from whichever row the reader returns last; the query has no
        /// ORDER BY.
        /// </summary>
        public static string GetLastTransTypeUFA(int FARegID)
        {

            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT TransactionType FROM FirearmRETFirearms WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = dr.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {

            }
            return GetValue;
        }

        /// <summary>
        /// Removes the FIREARMSALL row whose ID is FARegID; no other table is touched here. The
        /// returned string starts empty and is replaced only by the first column of a row the
        /// reader yields.
        /// </summary>
        public static string DeleteFAALL(int FARegID)
        {

            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "Delete FROM FIREARMSALL  WHERE  ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = dr.GetValue(0).ToString();
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }

       /// <summary>
       /// Adds a FirearmRETFirearms row linked by FARegID, with TransactionType 'Storage',
       /// TransStore 1 and DateReceived set to the server's current time. A later
       /// GetLastTransTypeUFA for the same FARegID can therefore return "Storage".
       /// </summary>
       public static void FirearmRETFirearmsInsert(string LOID, string RegNumber, string SerNumber, string Type, string Model, string Calibre, DateTime RecDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // FARegID is concatenated as digits; the six string values are parameters, and
                    // a null among them makes the INSERT fail silently.
                    string SQLString = "INSERT INTO FirearmRETFirearms (LOID, RegNumber, SerNumber, Type, Model, Calibre, DateReceived, TransactionType,FARegID, TransStore ) VALUES (@LOID ,@RegNumber ,@SerNumber,@Type ,@Model ,@Calibre , GETDATE(),'Storage', " + FARegID + ", 1)";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegNumber", RegNumber);
                    cmd.Parameters.AddWithValue("@SerNumber", SerNumber);
                    cmd.Parameters.AddWithValue("@LOID", LOID);
                    cmd.Parameters.AddWithValue("@Type", Type);
                    cmd.Parameters.AddWithValue("@Model", Model);
                    cmd.Parameters.AddWithValue("@Calibre", Calibre);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }





   /// <summary>
   /// Returns CALIBRE from the FIREARMSALL row with ID FARegID. "None" comes back when no row
   /// matches or a SqlException is caught, while a row whose CALIBRE is NULL gives "" because
   /// DBNull converts to an empty string.
   /// </summary>
   public      static string GETFAALLCalibre(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT CALIBRE FROM FIREARMSALL WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = dr.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {

            }
            return GetValue;
        }

       /// <summary>
       /// Replaces CALIBRE on the FIREARMSALL row with ID FARegID and stamps LastActionDate;
       /// GETFAALLCalibre reads the same column back.
       /// </summary>
       public static void UpdateFAALLCalibre(string Calibre, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET CALIBRE = @Calibre , LastActionDate = GETDATE()  WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@Calibre", Calibre);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Returns TYPE from the FIREARMSALL row with ID FARegID, with the same "None" and "" cases
        /// as GETFAALLCalibre.
        /// </summary>
        public static string GETFAALLType(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT TYPE FROM FIREARMSALL WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = dr.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {

            }
            return GetValue;
        }


       /// <summary>
       /// Replaces TYPE on the FIREARMSALL row with ID FARegID and stamps LastActionDate.
       /// </summary>
       public static void UpdateFAALLType(string TYPE, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET TYPE = @TYPE , LastActionDate = GETDATE()  WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@TYPE", TYPE);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Returns MODEL from the FIREARMSALL row with ID FARegID, "None" when no row is found or a
        /// SqlException is caught.
        /// </summary>
        public static string GETFAALLModel(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT Model FROM FIREARMSALL WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = dr.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {

            }
            return GetValue;
        }

    /// <summary>
    /// Replaces MODEL on the FIREARMSALL row with ID FARegID and stamps LastActionDate.
    /// </summary>
    public     static void UpdateFAALLModel(string Model, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET MODEL = @Model, LastActionDate = GETDATE()  WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@Model", Model);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }





        /// <summary>
        /// Reports whether any FIREARMSALL row has SERNUM equal to SerNumber; a null argument is
        /// searched as "". A caught SqlException leaves the answer false, the same result as an
        /// unused serial.
        /// </summary>
        public static bool IsSerialNumberInUse(string SerNumber)
        {

            bool GetValue = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT SERNUM from FIREARMSALL where SERNUM = @SerNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerNumber", SerNumber ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // One matching row is enough; further rows only set the same value again.
                        GetValue = true;
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }


        #endregion

        #region Firearm Verify




        /// <summary>
        /// Adds a FANotes row linking Notes to a serial number rather than to a FIREARMSALL ID.
        /// Each call adds a new row, since this code does no check for an existing note on that
        /// serial. A null argument makes the INSERT fail, and the SqlException is caught.
        /// </summary>
        public static void FANotesInsert(string SerialNumber, string Notes)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = DbConfig.MainConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "INSERT INTO FANotes (SerialNumber,Notes) VALUES (@SerialNumber,@Notes)";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@Notes", Notes);

                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }



        #endregion



    }
}
