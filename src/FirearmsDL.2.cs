using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Drawing.Printing;

using System.Threading;
using BarcodeLib;
using System.Configuration;

namespace EldaRia
{
  /// <summary>
  /// Static data-access helpers for the firearms register. Every method opens its own connection,
  /// runs one statement and closes it, so calls never share a transaction. A sequence such as
  /// insert-then-look-up-ID can see other users' changes in between. A SqlException is caught
  /// inside each method. Readers then return their starting value and writers return as if nothing
  /// happened, so callers cannot tell "no row" from "query failed".
  /// </summary>
  public  static class FirearmsDL
    {
        #region Firearms - Workings

      /// <summary>
      /// Returns the FirearmsInvGroup setting from Parameters. It returns an empty string when the
      /// table has no row or the query fails. If several rows exist, the last row read wins, and
      /// without ORDER BY that order is not defined.
      /// </summary>
      public static string GetFirearmsInventoryGroup()
      {
          string GetValue = "";

          // Re-reads the connectionStrings section from the config file on every call. An edited
          // connection string therefore takes effect on the next call without restarting the
          // application.
          ConfigurationManager.RefreshSection("connectionStrings");
          string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
          try
          {
              using (SqlConnection conn = new SqlConnection(MyConn))
              {
                  conn.Open();
                  string SQLString = "SELECT FirearmsInvGroup FROM Parameters";

                  SqlCommand cmd = new SqlCommand(SQLString, conn);

                  cmd.CommandType = System.Data.CommandType.Text;
                  SqlDataReader dr = cmd.ExecuteReader();
                  // Each row overwrites GetValue, so only the last row read is kept.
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
      /// Looks up the supplier's FAR licence. It returns "NONE" when the supplier number matches no
      /// row or the query fails. A NULL column comes back as an empty string, because
      /// DBNull.ToString() gives "".
      /// </summary>
      public static string GetSupplierFARLicense(string SuppNumber)
      {
          string GetValue = "NONE";

          ConfigurationManager.RefreshSection("connectionStrings");
          string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
          try
          {
              using (SqlConnection conn = new SqlConnection(MyConn))
              {
                  conn.Open();
                  string SQLString = "SELECT FARLicense FROM Supplier WHERE SupplierNumber = @SuppNumber";

                  SqlCommand cmd = new SqlCommand(SQLString, conn);

                  cmd.CommandType = System.Data.CommandType.Text;
                  // A null argument becomes "". AddWithValue with a null value leaves the
                  // parameter unset, and SQL Server then rejects the command for a missing
                  // parameter.
                  cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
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
      /// Returns the UsedFirearmItemCode setting from Parameters, or "" when there is no row or the
      /// query fails.
      /// </summary>
      public static string GetUsedFirearmsItemcode()
      {
          string GetValue = "";

          ConfigurationManager.RefreshSection("connectionStrings");
          string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
          try
          {
              using (SqlConnection conn = new SqlConnection(MyConn))
              {
                  conn.Open();
                  string SQLString = "SELECT UsedFirearmItemCode FROM Parameters";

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
      /// Finds the register row ID for a serial and register number pair. It returns 0 when nothing
      /// matches or the query fails, so callers must treat 0 as "not found". When several rows
      /// share the pair, the last one read is returned.
      /// </summary>
      public static int GetFARegID(string SerialNumber, string RegisterNumber)
        {

            int GetValue = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT [ID] FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND REG = @RegisterNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@RegisterNumber", RegisterNumber ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The ID passes through its string form, so a NULL ID gives "" and
                        // Convert.ToInt32 throws FormatException. That exception is not a
                        // SqlException and reaches the caller.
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
   /// Same lookup using the register number alone. It returns 0 when nothing is found. If a
   /// register number appears on more than one row, the ID returned is whichever row the server
   /// sends last.
   /// </summary>
   public  static int GetFARegID( string RegisterNumber)
        {

            int GetValue = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT [ID] FROM FIREARMSALL WHERE REG = @RegisterNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegisterNumber", RegisterNumber ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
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
        /// Returns the serial number recorded against a register number, or "" when nothing matches
        /// or the query fails.
        /// </summary>
        public static string GetFASerialNumber(string RegisterNumber)
        {

            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT SERNUM FROM FIREARMSALL WHERE REG = @RegisterNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegisterNumber", RegisterNumber ?? "");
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
        /// Returns the register number for a serial and ID pair. The default is the string "0", not
        /// "", so callers testing for "not found" must compare with "0".
        /// </summary>
        public static string GetFARegNum( string SerialNumber,int FARegID)
        {

            string GetValue = "0";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // FARegID is written into the SQL text as an int. Only the serial number
                    // travels as a parameter.
                    string SQLString = "SELECT [REG] FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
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
     /// Reads the dispatch date from FirearmDispatch. When no row matches or the query fails, it
     /// returns the current local time instead of a sentinel. A caller therefore cannot tell a
     /// missing dispatch from one made just now.
     /// </summary>
     public  static DateTime GetFADispDate(string SerialNumber, int FARegID)
        {

            DateTime GetValue = DateTime.Now;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT DispatchDate FROM FirearmDispatch WHERE SerialNumber = @SerialNumber AND FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The date makes a round trip through a string in the current culture. A
                        // NULL column gives "", and Convert.ToDateTime throws FormatException,
                        // which the SqlException handler does not catch.
                        GetValue = Convert.ToDateTime(dr.GetValue(0).ToString());
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }

   /// <summary>
   /// Looks up a legal owner's ID by exact name. It returns 0 when the name is unknown. If two
   /// owners share a name, the last row read wins.
   /// </summary>
   public     static int GetLegalOwnerID(string LOName)
        {

            int GetValue = 0;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT [ID] FROM FirearmRETLegalOwner where LegalOwnerName = @LOName";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@LOName", LOName ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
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
     /// Stamps an invoice number on one register row. InvoiceDate and LastActionDate both come from
     /// the server clock via GETDATE(), not from the client, so they match the server's time zone.
     /// </summary>
     public  static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime ThisDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // When no row has this ID, the UPDATE changes nothing and no error is raised.
                    string SQLString = "UPDATE FIREARMSALL SET InvoiceNO = @InvoiceNumber , InvoiceDate = GETDATE() , LastActionDate = GETDATE() WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

        /// <summary>
        /// Puts a dispatched firearm back into stock by clearing Dispatched and setting OnHand,
        /// keyed only on the row ID. The two flags are always written together, so they stay
        /// mutually consistent for that row.
        /// </summary>
        public static void UpdateFALLDISPToOnHand(string InvoiceNumber, DateTime ThisDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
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
  /// Overload that also requires the serial number to match. A row whose serial has since been
  /// changed is left untouched.
  /// </summary>
  public      static void UpdateInvNoAndDateFALL(string InvoiceNumber, DateTime ThisDate, string SerNumber, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET InvoiceNO = @InvoiceNumber , InvoiceDate = GETDATE(), LastActionDate = GETDATE()  WHERE SERNUM = @SerNumber AND ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@SerNumber", SerNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

   /// <summary>
   /// Writes the invoice number onto the FirearmRETFirearms rows linked to a register ID. Every
   /// linked row is updated, not just one.
   /// </summary>
   public     static void UpdateInvNoAndDateFARetFA(string InvoiceNumber, DateTime ThisDate,  int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FirearmRETFirearms SET InvoiceNumber = @InvoiceNumber , InvoiceDate = GETDATE(), LastActionDate = GETDATE()  WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }


   /// <summary>
   /// Adds a firearm taken into stock. The row starts on hand, not dispatched and not verified,
   /// with TransferEstate 0. The recipient fields hold the literal 'NONE' until dispatch fills them
   /// in.
   /// </summary>
   public     static void FirearmsRegisterInsert(string SupplierName, string SupplierAddr, string IDNO, string InvType, string InvCAT, string InvGroup2, string SerialNumber, int StorageOnly, string RegNum)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // [DATE] is the client's short date string in the current culture, while
                    // LastStockVerify uses the server clock. With a day/month culture the client
                    // date reads as dd/MM/yyyy. The server interprets that text by its own
                    // language setting, so the stored day and month can differ from what the
                    // client meant.
                    string SQLString = "INSERT INTO FIREARMSALL (REG,[DATE], NAME,IDNO, ADDRESS, TYPE, MODEL, CALIBRE, SERNUM, OnHand , LastStockVerify, UpdatedBy,TransferEstate,StorageOnly,RecName, RecAddress, RecIDNO, Dispatched, Verify, AwaitingLicense, AwaitingDel ) VALUES (@RegNum, '" + DateTime.Now.ToShortDateString() + "' ,@SupplierName,@IDNO,@SupplierAddr,@InvType,@InvCAT ,@InvGroup2 ,@SerialNumber , 1 ,GETDATE(),@UpdatedBy,0,@StorageOnly ,'NONE','NONE','NONE', 0,0,0,0)";


                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@RegNum", RegNum);
                    cmd.Parameters.AddWithValue("@SupplierName", SupplierName);
                    cmd.Parameters.AddWithValue("@SupplierAddr", SupplierAddr);
                    cmd.Parameters.AddWithValue("@IDNO", IDNO);
                    cmd.Parameters.AddWithValue("@InvType", InvType);
                    cmd.Parameters.AddWithValue("@InvCAT", InvCAT);
                    cmd.Parameters.AddWithValue("@InvGroup2", InvGroup2);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@StorageOnly", StorageOnly);
                    // The user name is read from the application's shared PubClass state. A null
                    // name is stored as "".
                    cmd.Parameters.AddWithValue("@UpdatedBy", (object)ferox.PubClass.PUserName ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }

        }

        /// <summary>
        /// Deletes a register row only when both the serial number and the ID match. A wrong
        /// pairing deletes nothing.
        /// </summary>
        public     static void FirearmsRegisterDelete(string SerialNumber, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "DELETE FROM FIREARMSALL WHERE SERNUM = @SerialNumber AND ID = " + FARegID + "";
                    SqlCommand cmd = new SqlCommand(SQLString, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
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
    /// Inserts a register row for an estate transfer: TransferEstate 1, StorageOnly 0, OnHand 1,
    /// Verify 1, Dispatched 0. Invoice and job text fields start empty, and their dates are set to
    /// the server's current time.
    /// </summary>
    public    static void FirearmsRegisterInsertTransfer(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // The three insert variants share this column list and differ only in
                    // TransferEstate and StorageOnly. Transfer is 1,0, sell is 0,0 and store-only
                    // is 0,1. Keep the VALUES order in step with the column list when editing.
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
                    cmd.Parameters.AddWithValue("@RegID", RegID ?? "");
                    cmd.Parameters.AddWithValue("@UpdatedBy", (object)ferox.PubClass.PUserName ?? "");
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
   /// Inserts a register row for a firearm held for sale: TransferEstate 0, StorageOnly 0.
   /// Everything else matches the transfer insert.
   /// </summary>
   public     static void FirearmsRegisterInsertSell(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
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
                    cmd.Parameters.AddWithValue("@UpdatedBy", (object)ferox.PubClass.PUserName ?? "");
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
    /// Inserts a register row for a firearm held in storage only: TransferEstate 0, StorageOnly 1.
    /// </summary>
    public    static void FirearmsRegisterInsertStoreOnly(string RegID, string LOName, string Address, string LOIDNO, string Type, string Model, string Calibre, string SerialNumber, string Location)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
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
                    cmd.Parameters.AddWithValue("@UpdatedBy", (object)ferox.PubClass.PUserName ?? "");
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
   /// Rewrites the serial and register numbers of a row and resets its flags. OnHand is always
   /// forced to 1. Transfer and StorageOnly go straight into the SQL text, so they are expected to
   /// be 0 or 1 to match the bit flags used elsewhere.
   /// </summary>
   public     static void UpdateFAALL(string SerialNumber, string RegNumber, int Transfer, int StorageOnly, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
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
        /// Copies new serial and register numbers onto the FirearmRETFirearms rows linked to a
        /// register ID. This is separate from the FIREARMSALL update, so the two tables agree only
        /// if the caller runs both.
        /// </summary>
        public static void UpdateFirearmRETFirearmsSERNUMREGNUM(string SerialNumber, string RegNumber,  int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
    /// Sets the StorageOnly flag and touches LastActionDate. Storage is expected to be 0 or 1.
    /// </summary>
    public     static void UpdateFAALLStorageOnly(Int32 Storage, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
   /// Marks a row as verified. It stamps LastStockVerify with the server time and records who did
   /// it. It does not add a FAVerifyHistory row; that is done by FAVerifyHistoryInsert.
   /// </summary>
   public     static void UpdateFAALLVerify(string ByUser, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET Verify = 1, LastStockVerify = GETDATE(), UpdatedBy = @ByUser  WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@ByUser", ByUser ?? "");
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Returns the TransactionType of the linked FirearmRETFirearms row. Rows inserted by
        /// FirearmRETFirearmsInsert hold 'Storage'. The method returns "" when no row is linked.
        /// </summary>
        public static string GetLastTransTypeUFA(int FARegID)
        {

            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
        /// Deletes a register row by ID alone. A DELETE returns no result set, so the read loop
        /// never runs and the method returns "".
        /// </summary>
        public static string DeleteFAALL(int FARegID)
        {

            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
       /// Records a firearm held for a legal owner. The transaction type is always 'Storage' and
       /// TransStore 1. The received date comes from the server clock, not from RecDate.
       /// </summary>
       public static void FirearmRETFirearmsInsert(string LOID, string RegNumber, string SerNumber, string Type, string Model, string Calibre, DateTime RecDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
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
      /// Marks a firearm as dispatched to a customer. In one statement it clears OnHand, sets
      /// Dispatched and stores the recipient's name, address and ID number.
      /// </summary>
      public  static void UpdateFAALLDispatched(string CustomerName, string Address, string IdNumber, DateTime DispDate, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // DispDate is turned into text with the client culture and parsed with style
                    // 103, which is dd/mm/yyyy. This round trip keeps the right day only when the
                    // client culture writes dates day-first. A month-first culture swaps day and
                    // month, or fails outright when the day is above 12.
                    string SQLString = "UPDATE FIREARMSALL SET OnHand = 0,[RecName] = @CustomerName , Dispatched = 1, [RecAddress] = @Address , [RecIDNO] = @IdNumber , DispatchDate =  CONVERT(DATETIME,'" + DispDate + "',103) , LastActionDate = GETDATE() WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@CustomerName", CustomerName);
                    cmd.Parameters.AddWithValue("@Address", Address);
                    cmd.Parameters.AddWithValue("@IdNumber", IdNumber);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Closes the storage transaction for a firearm. It records who dispatched it, when, and
        /// the legal owner's licence number, and sets TransactionCompleted to 1.
        /// </summary>
        public static void UpdateFirearmRETFirearmsDispatched(string UserName, DateTime DispDate, string LOLicNumber, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FirearmRETFirearms SET DispatchedBy = @UserName,  DispatchDate =  CONVERT(DATETIME,'" + DispDate + "',103)  , TransactionCompleted = 1, LegalOwnerLicenseNumber = @LOLicNumber   WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@LOLicNumber", LOLicNumber);
                    cmd.Parameters.AddWithValue("@UserName", UserName ?? "");

                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Records the dispatcher and date on the FirearmDispatch rows for a register ID. The date
        /// is sent as text in the client culture and parsed with style 103, as in the FIREARMSALL
        /// dispatch update.
        /// </summary>
        public static void UpdateFirearmDispatchDispatched(string UserName, DateTime DispDate,  int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FirearmDispatch SET DispatchedBy = @UserName,  DispatchDate =  CONVERT(DATETIME,'" + DispDate + "',103)     WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserName", UserName ?? "");

                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

   /// <summary>
   /// Returns the calibre, or "None" when no row matches or the query fails.
   /// </summary>
   public      static string GETFAALLCalibre(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT CALIBRE FROM FIREARMSALL WHERE FARegID = " + FARegID + "";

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
       /// Changes the calibre of one register row and touches LastActionDate.
       /// </summary>
       public static void UpdateFAALLCalibre(string Calibre, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
        /// Returns the firearm type, or "None" when nothing is found.
        /// </summary>
        public static string GETFAALLType(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT TYPE FROM FIREARMSALL WHERE FARegID = " + FARegID + "";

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
       /// Changes the firearm type of one register row and touches LastActionDate.
       /// </summary>
       public static void UpdateFAALLType(string TYPE, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
        /// Returns the model, or "None" when nothing is found.
        /// </summary>
        public static string GETFAALLModel(int FARegID)
        {

            string GetValue = "None";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT Model FROM FIREARMSALL WHERE FARegID = " + FARegID + "";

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
    /// Changes the model of one register row and touches LastActionDate.
    /// </summary>
    public     static void UpdateFAALLModel(string Model, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
        /// Moves a register row to a new location. Unlike the other field updates, it leaves
        /// LastActionDate unchanged.
        /// </summary>
        public static void UpdateFAALLLocation(string Location, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FIREARMSALL SET Location = @Location  WHERE ID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@Location", Location);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Sets the storage location on the linked FirearmRETFirearms rows. Keeping it equal to
        /// FIREARMSALL.Location is up to the caller.
        /// </summary>
        public static void UpdateFirearmRETFirearmsLocation(string Location, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "UPDATE FirearmRETFirearms SET StorageLocation = @Location  WHERE FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@Location", Location);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }


       /// <summary>
       /// Returns true when at least one register row already uses this register number. A failed
       /// query returns false, which reads as "free".
       /// </summary>
       public static bool IsRegisterNumberInUse(string RegNumber)
        {

            bool GetValue = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT REG from FIREARMSALL where REG = @RegNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@RegNumber", RegNumber ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        GetValue = true;
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }

        /// <summary>
        /// Returns true when the serial number appears on any register row, including dispatched
        /// ones. A failed query returns false.
        /// </summary>
        public static bool IsSerialNumberInUse(string SerNumber)
        {

            bool GetValue = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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
                        GetValue = true;
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }

        /// <summary>
        /// Reads the Dispatched flag from InventorySerialNumber, not from FIREARMSALL. It returns
        /// false when there is no row or the value is NULL. With several rows, the last row read
        /// decides.
        /// </summary>
        public static bool IsFADispatched(int FARegID)
        {
            bool GetValue = false;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT Dispatched from InventorySerialNumber where FARegID = " + FARegID + "";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            GetValue = false;
                        }
                        else
                        {

                            // Convert.ToBoolean turns the bit value into a bool.
                            GetValue = Convert.ToBoolean(dr.GetValue(0));
                        }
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
        /// Logs one verification event. The verify date is sent as text in the client culture and
        /// parsed with style 103, so it lands on the right day only for day-first cultures.
        /// </summary>
        public static void FAVerifyHistoryInsert(string SerialNumber, string ItemCode, DateTime VerifyDate, string VerifyUser, string VerifyType, string VerifyPeriod, int FARegID)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "INSERT INTO FAVerifyHistory (SerialNumber,ItemCode,VerifyDate,VerifyUser,VerifyType,VerifyPeriod, FARegID ) VALUES (@SerialNumber,@ItemCode , CONVERT(DATETIME,'" + VerifyDate + "',103),@VerifyUser,@VerifyType,@VerifyPeriod,@FARegID)";


                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    cmd.Parameters.AddWithValue("@VerifyUser", VerifyUser);
                    cmd.Parameters.AddWithValue("@VerifyType", VerifyType);
                    cmd.Parameters.AddWithValue("@VerifyPeriod", VerifyPeriod);
                    cmd.Parameters.AddWithValue("@FARegID", FARegID);

                    cmd.ExecuteNonQuery();
                    conn.Close();

                }

            }

            catch (SqlException)
            {

            }
        }

        /// <summary>
        /// Returns the name of the verification period whose DateFrom–DateTo range contains the
        /// current moment. Both ends are inclusive. It returns "" when no period covers today. If
        /// periods overlap, the last row read wins.
        /// </summary>
        public static string GetFAVerifyPeriod()
        {
            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    // The current time is sent as client-culture text and parsed with style 103
                    // instead of using GETDATE(). The comparison therefore uses the client's
                    // clock.
                    string SQLString = "SELECT FAVerifyPeriod FROM FAVerifyPeriod WHERE CONVERT(DATETIME,'" + DateTime.Now + "',103) >=  DateFrom  AND CONVERT(DATETIME,'" + DateTime.Now + "',103) <=  DateTo ";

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
        /// Checks FAVerifyHistory for an 'FAIntVerify' entry with this serial number in the given
        /// period. It returns true when no such row exists or the query fails, and false as soon as
        /// a non-NULL matching row is read.
        /// </summary>
        public static bool IsFAVerified(string SerialNumber, string FAVerifyPeriod)
        {
            bool GetValue = true;
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT SerialNumber from FAVerifyHistory where SerialNumber = @SerialNumber AND VerifyPeriod = @FAVerifyPeriod AND VerifyType = 'FAIntVerify'";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@FAVerifyPeriod", FAVerifyPeriod ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr.GetValue(0) == DBNull.Value)
                        {
                            GetValue = true;
                        }
                        else
                        {

                            GetValue = false;
                        }
                    }
                }
            }
            catch (SqlException)
            {

            }

            return GetValue;
        }

        /// <summary>
        /// Adds a notes row for a serial number. Nothing stops a second row for the same serial.
        /// GetFANotes would then return only the last row read, and UpdateFANotes would overwrite
        /// all of them.
        /// </summary>
        public static void FANotesInsert(string SerialNumber, string Notes)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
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

        /// <summary>
        /// Returns the notes for a serial number, or "" when there are none.
        /// </summary>
        public static string GetFANotes(string SerialNumber)
        {
            string GetValue = "";
            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    conn.Open();
                    string SQLString = "SELECT Notes FROM FANotes WHERE SerialNumber = @SerialNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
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
        /// Appends Notes to the existing text. It only updates an existing row; when no FANotes row
        /// exists for the serial, nothing is stored, so FANotesInsert must run first.
        /// </summary>
        public static void UpdateFANotes(string SerialNumber, string Notes)
        {

            ConfigurationManager.RefreshSection("connectionStrings");
            string MyConn = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(MyConn))
                {
                    string SQLString = "";
                    conn.Open();

                    // GetFANotes opens its own second connection while this one is still open, so
                    // each call uses two connections.
                    string _note = GetFANotes(SerialNumber);

                    if (_note != "")
                    {
                        // The new text is joined directly to the old with no separator. For
                        // example, "Cleaned" followed by "Sold" becomes "CleanedSold". Callers
                        // must supply any line break themselves.
                        Notes = _note + Notes;
                    }
                    SQLString = "UPDATE FANotes SET Notes = @Notes    WHERE SerialNumber = @SerialNumber";

                    SqlCommand cmd = new SqlCommand(SQLString, conn);

                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@Notes", Notes);
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

                    cmd.ExecuteNonQuery();
                    Thread.Sleep(100);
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
