/*
 * Static data-access helpers for inventory items and their serial-number rows. Each method opens
 * its own SQL Server connection, runs one statement (or up to two for barcode lookups) and closes
 * the connection again. Serial rows are matched by FARegID, serial number or part number. Item
 * settings such as commission, reorder levels, print price and calibre are matched by PartNumber
 * in Inventory. Read methods return a preset default when no row matches or a SqlException is
 * caught. Write methods return nothing, and no method relies on another having been called first.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
  public static partial class InventoryDL
  {
    /// <summary>
    /// Returns the ObjectNumber of the first InventorySerialNumber row with this FARegID, or an
    /// empty string when no row matches or a SqlException is caught.
    /// </summary>
    public static string GetInventorySerialNumberInvoiceNumber(int FARegID)
    {
      string objectNumber = "";

      // Reloads the connectionStrings section from the configuration file, so that a later read of
      // that section sees the file's current contents rather than a cached copy.
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;

      try
      {
        // The using block disposes the connection on every exit path, including a caught
        // SqlException, so the explicit Close further down is reached only when the query
        // succeeds.
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            // FARegID is an int, so concatenating it puts only digits into the SQL text; for
            // example, 42 gives "... where  FARegID = 42".
            string sql = "SELECT ObjectNumber from InventorySerialNumber where  FARegID = " + FARegID + "" ?? "";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;

            SqlDataReader objdr = cmd.ExecuteReader();

            // x counts the rows read, and only the row seen when x is 0 is kept. With rows "INV1"
            // then "INV2", the result is "INV1"; later rows are read but ignored.
            int x = 0;
            while (objdr.Read())
            {
              if (x == 0)
              {
                objectNumber = objdr.GetValue(0).ToString();
              }

              x++;
            }

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }

      return objectNumber;
    }

    /// <summary>
    /// Overwrites SerialNumber and AlternateSerialNumber on every serial row with this FARegID. A
    /// null argument is stored as an empty string rather than NULL.
    /// </summary>
    public static void UpdateInventorySerialNumberSNALTSN(string SerialNumber, string AltSerialNumber, int FARegID)
    {
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;

      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql =  "UPDATE InventorySerialNumber SET SerialNumber = @SerialNumber , AlternateSerialNumber = @AltSerialNumber where FARegID = " + FARegID + ""  ?? "";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
            cmd.Parameters.AddWithValue("@AltSerialNumber", AltSerialNumber ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


    }

    /// <summary>
    /// Adds one serial row for a received item. OrderNumber and Objectnumber start as empty
    /// strings, and Dispatched and TransactionClosed start as 0. The Regnumber argument is stored
    /// in AlternateSerialNumber.
    /// </summary>
    public static void InventorySerialNumberInsertFAC(string ItemCode, string Warehouse, string SerialNumber, double Cost, string GRVNumber, string ObjectType, DateTime RecDate, int FARegID, int TransStore, string Regnumber, double SellingPrice)
    {
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;



      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            // Cost, FARegID, TransStore and SellingPrice are written into the SQL text as
            // formatted numbers, while the strings and the date go through parameters.
            string sql = "INSERT INTO InventorySerialNumber (PartNumber, WareHouse, SerialNumber, CostPrice,OrderNumber, GRVNumber,Objectnumber, Objecttype, ObjectReceived, FARegID, TransStore, AlternateSerialNumber, Dispatched, TransactionClosed, SellingPrice ) " +
            "VALUES (@ItemCode, @Warehouse, @SerialNumber, " + Cost + ", '', @GRVNumber,'', @ObjectType, @RecDate, " + FARegID + ", " + TransStore + ", @Regnumber,0,0, " + SellingPrice + ")";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
            cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
            cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
            cmd.Parameters.AddWithValue("@GRVNumber", GRVNumber ?? "");
            cmd.Parameters.AddWithValue("@ObjectType", ObjectType ?? "");
            // RecDate has no null fallback because DateTime is a value type and cannot be null.
            cmd.Parameters.AddWithValue("@RecDate", RecDate);
            cmd.Parameters.AddWithValue("@Regnumber", Regnumber ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


    }




    /// <summary>
    /// Stores Calibre in the InventoryGroupAlt2 column of the item's Inventory row and stamps
    /// LastActionDate with the database server's clock through GETDATE().
    /// </summary>
    public static void UpdateInventoryCalibre(string ItemCode, string Calibre)
    {
      try
      {
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        string cs = DbConfig.MainConnectionString;



        try
        {
          using (SqlConnection con = new SqlConnection(cs))
          {
            {
              con.Open();
              string sql =  "UPDATE [Inventory] SET [InventoryGroupAlt2] = @Calibre, LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";

              SqlCommand cmd = new SqlCommand(sql, con);
              cmd.CommandType = System.Data.CommandType.Text;
              cmd.Parameters.AddWithValue("@Calibre", Calibre ?? "");
              cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
              cmd.ExecuteNonQuery();

              con.Close();
            }

          }
        }
        catch (SqlException ex)
        {
        }


      }
      catch (SqlException ex)
      {
      }


    }

    /// <summary>
    /// True when at least one serial row has this part number and serial number. The rowsFound flag only
    /// ever reaches 0 or 1.
    /// </summary>
    public static Boolean IsItemInInvSerialNumbers(string ItemCode, string SerialNumber)
    {

      // ret stays false when the reader yields no rows or when a SqlException is caught before the
      // check below.
      Boolean ret = false;
      int rowsFound = 0;

      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;

      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          con.Open();

          string sql = "SELECT PartNumber FROM InventorySerialNumber WHERE PartNumber = @ItemCode AND SerialNumber = @SerialNumber";


          SqlCommand cmd = new SqlCommand(sql, con);
          cmd.CommandType = System.Data.CommandType.Text;
          cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
          cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");

          SqlDataReader objdr = cmd.ExecuteReader();

          while (objdr.Read())
          {
            rowsFound = 1;

          }
          if (rowsFound == 0)
          {
            ret = false;
          }
          else if (rowsFound == 1)
          {
            ret = true;
          }


          con.Close();
        }
      }
      catch (SqlException ex)
      {
      }


      return ret;


    }


    /// <summary>
    /// Sets DateFromInv to the server's current time on every Inventory row with this part number;
    /// no other column changes.
    /// </summary>
    public static void UpdateInventoryDateFromInv(string ItemCode)
    {


      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;


      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql = "UPDATE Inventory SET DateFromInv = GETDATE() WHERE PartNumber = @ItemCode";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


    }

    /// <summary>
    /// Returns the item's CommissionPerc. It falls back to 0 when the column is NULL, no row
    /// matches, or a SqlException is caught.
    /// </summary>
    public static double GetInventoryCommissionPerc(string ItemCode)
    {
      double comvalue = 0;



      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;




      try
      {


        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql = "SELECT CommissionPerc from Inventory where Partnumber = @ItemCode";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

            SqlDataReader objdr = cmd.ExecuteReader();


            // If several Inventory rows share the part number, each one overwrites comvalue, so
            // the last row read decides the result.
            while (objdr.Read())
            {
              if (objdr.GetValue(0) == DBNull.Value)
              {
                comvalue = 0;
              }
              else
              {
                comvalue = Convert.ToDouble(objdr.GetValue(0));
              }


            }

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


      return comvalue;
    }

    /// <summary>
    /// Returns the item's PayComm flag, or false when the column is NULL, no row matches, or a
    /// SqlException is caught.
    /// </summary>
    public static Boolean GetInventoryCommissionExclude(string ItemCode)
    {
      Boolean comvalue = false;




      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;




      try
      {


        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql = "SELECT PayComm from Inventory where Partnumber = @ItemCode";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

            SqlDataReader objdr = cmd.ExecuteReader();


            // As with the commission percentage, each matching row overwrites comvalue, so with
            // duplicate part numbers the last row read wins.
            while (objdr.Read())
            {
              if (objdr.GetValue(0) == DBNull.Value)
              {
                comvalue = false;
              }
              else
              {
                // Convert.ToBoolean maps a bit column directly, and turns a numeric value into
                // true whenever it is non-zero.
                comvalue = Convert.ToBoolean(objdr.GetValue(0));
              }


            }

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


      return comvalue;
    }

    /// <summary>
    /// Returns the item's CommissionDateFrom. The fixed string parsed here is the value returned
    /// for NULL, a missing row or a caught SqlException.
    /// </summary>
    public static DateTime GetInventoryCommissionDateFrom(string ItemCode)
    {
      // Convert.ToDateTime parses this string with the current culture's date format settings.
      DateTime  sdatetime = Convert.ToDateTime("01/01/2000 00:00:01");

      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;




      try
      {


        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql = "SELECT CommissionDateFrom from Inventory where Partnumber = @ItemCode";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

            SqlDataReader objdr = cmd.ExecuteReader();


            while (objdr.Read())
            {
              // A NULL column resets the result to the same fallback string as the initial value,
              // so a NULL row and a missing row give identical results.
              if (objdr.GetValue(0) == DBNull.Value)
              {
                sdatetime =  Convert.ToDateTime("01/01/2000 00:00:01");
              }
              else
              {
                sdatetime = Convert.ToDateTime(objdr.GetValue(0));
              }


            }

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


      return sdatetime;
    }

    /// <summary>
    /// Works like GetInventoryCommissionDateFrom but reads CommissionDateTo, using the same
    /// fallback string for NULL, missing rows and caught SqlExceptions.
    /// </summary>
    public static DateTime GetInventoryCommissionDateTo(string ItemCode)
    {
      DateTime stime = Convert.ToDateTime("01/01/2000 00:00:01");


      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;




      try
      {


        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql = "SELECT CommissionDateTo from Inventory where Partnumber = @ItemCode";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");

            SqlDataReader objdr = cmd.ExecuteReader();


            while (objdr.Read())
            {
              if (objdr.GetValue(0) == DBNull.Value)
              {
                stime = Convert.ToDateTime("01/01/2000 00:00:01");
              }
              else
              {
                stime = Convert.ToDateTime(objdr.GetValue(0));
              }


            }

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


      return stime;
    }

    /// <summary>
    /// Returns the stored Barcode of an Inventory row whose barcode contains the scanned text. If
    /// nothing contains it, one more search runs without the scanned text's first character. The
    /// initial default string is returned when both searches find nothing.
    /// </summary>
    public static string GetItemBarcodeScan(string Barcode)
    {
      string retstring = "000000000000";

      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;







      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          con.Open();
          bool found = false;
          // Wrapping the parameter in % makes this a substring search; scanning "12345" matches a
          // stored "9912345". When several rows match, each overwrites retstring and the last one
          // read is returned.
          string sql = "SELECT Barcode FROM Inventory WHERE  Barcode LIKE '%' + @Barcode + '%'";


          SqlCommand cmd = new SqlCommand(sql, con);
          cmd.CommandType = System.Data.CommandType.Text;
          // A null Barcode becomes "", which gives the pattern '%%' and matches every row with a
          // non-null Barcode.
          cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");

          SqlDataReader objdr = cmd.ExecuteReader();


          while (objdr.Read())
          {
            retstring = objdr.GetValue(0).ToString();
            found = true;

          }

          // Closing and then reopening the same SqlConnection before the retry gives the second
          // command a freshly opened connection.
          con.Close();

          if (!found)
          {
            con.Open();
            int length = Barcode.Length;
            // Drops the first character of the scanned text; for example, "0600123" becomes
            // "600123". This branch runs only when the first search found nothing.
            Barcode = Barcode.Substring(1, length - 1);

            string sql2 = "SELECT Barcode FROM Inventory WHERE  Barcode LIKE '%' + @Barcode + '%'";


            SqlCommand cmd2 = new SqlCommand(sql2, con);
            cmd2.CommandType = System.Data.CommandType.Text;
            // The shortened barcode is passed without a null fallback because it was just produced
            // by Substring.
            cmd2.Parameters.AddWithValue("@Barcode", Barcode);

            SqlDataReader objdr2 = cmd2.ExecuteReader();


            while (objdr2.Read())
            {
              retstring = objdr2.GetValue(0).ToString();
              found = true;

            }


            con.Close();
          }



        }
      }
      catch (SqlException ex)
      {
      }
      return retstring;


    }


    /// <summary>
    /// Uses the same two-step contains search as GetItemBarcodeScan but returns PartNumber, and
    /// returns "NOT FOUND" when neither search matches.
    /// </summary>
    public static string GetItemPartNumber(string Barcode)
    {
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;

      string retstring = "NOT FOUND";

      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          con.Open();
          bool found = false;
          string sql = "SELECT PartNumber FROM Inventory WHERE  Barcode LIKE '%' + @Barcode + '%'";


          SqlCommand cmd = new SqlCommand(sql, con);
          cmd.CommandType = System.Data.CommandType.Text;
          cmd.Parameters.AddWithValue("@Barcode", Barcode ?? "");

          SqlDataReader objdr = cmd.ExecuteReader();


          while (objdr.Read())
          {
            // When several barcodes contain the scanned text, the last row read decides which part
            // number is returned.
            retstring = objdr.GetValue(0).ToString();
            found = true;

          }

          con.Close();

          if (!found)
          {
            con.Open();
            int length = Barcode.Length;
            // The retry searches without the first character; for example, a scanned "X12345" is
            // retried as "12345".
            Barcode = Barcode.Substring(1, length - 1);

            string sql2 = "SELECT PartNumber FROM Inventory WHERE  Barcode LIKE '%' + @Barcode + '%'";


            SqlCommand cmd2 = new SqlCommand(sql2, con);
            cmd2.CommandType = System.Data.CommandType.Text;
            cmd2.Parameters.AddWithValue("@Barcode", Barcode);

            SqlDataReader objdr2 = cmd2.ExecuteReader();


            while (objdr2.Read())
            {
              retstring = objdr2.GetValue(0).ToString();
              found = true;

            }




            con.Close();
          }



        }
      }
      catch (SqlException ex)
      {
      }
      return retstring;
    }

    /// <summary>
    /// Marks the given part on the given stock list as finalized. Rows for the same part on other
    /// stock lists keep their Finalized value.
    /// </summary>
    public static void UpdateStocklistFullFinalized(string PartNumber, string StockList)
    {
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;



      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql =
             "UPDATE StockListFull SET Finalized = 1  WHERE PartNumber = @PartNumber AND StockList = @StockList";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
            cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


    }
    /// <summary>
    /// Stores the image bytes in SerialBarcodeImage on every serial row whose SerialNumber matches,
    /// whatever its part number or FARegID.
    /// </summary>
    public static void UpdateInventorySerialBarcode(byte[] arrImage, string SerialNumber)
    {
      System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
      string cs = DbConfig.MainConnectionString;



      try
      {
        using (SqlConnection con = new SqlConnection(cs))
        {
          {
            con.Open();

            string sql =
             "UPDATE InventorySerialNumber SET  SerialBarcodeImage = @DATA  WHERE SerialNumber = @SerialNumber";

            SqlCommand cmd = new SqlCommand(sql, con);
            cmd.CommandType = System.Data.CommandType.Text;
            // AddWithValue infers a binary parameter type from the byte array, so the image is
            // sent as raw bytes rather than as text.
            cmd.Parameters.AddWithValue("@DATA", arrImage);
            cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
          }

        }
      }
      catch (SqlException ex)
      {
      }


    }
    /// <summary>
    /// Sets the item's PrintPrice column to the given int. The value is written into the SQL text,
    /// while the part number is passed as a parameter.
    /// </summary>
    public static void UpdateInventoryPrintPrice(string ItemCode, int PrintPrice)
    {
      try
      {
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        string cs = DbConfig.MainConnectionString;



        try
        {
          using (SqlConnection con = new SqlConnection(cs))
          {
            {
              con.Open();

              string sql =
               "UPDATE [Inventory] SET [PrintPrice] = " + PrintPrice + " WHERE  PartNumber = @ItemCode";

              SqlCommand cmd = new SqlCommand(sql, con);
              cmd.CommandType = System.Data.CommandType.Text;
              cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
              cmd.ExecuteNonQuery();

              con.Close();
            }

          }
        }
        catch (SqlException ex)
        {
        }


      }
      catch (SqlException ex)
      {
      }


    }
    /// <summary>
    /// Sets ReOrderPoint on the item's Inventory row to ThisQty, with ThisQty written into the SQL
    /// text and the part number passed as a parameter.
    /// </summary>
    public static void UpdateInventoryROL(string ItemCode, double ThisQty)
    {
      try
      {
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        string cs = DbConfig.MainConnectionString;



        try
        {
          using (SqlConnection con = new SqlConnection(cs))
          {
            {
              con.Open();

              string sql =
               "UPDATE [Inventory] SET [ReOrderPoint] = " + ThisQty + " WHERE  PartNumber = @ItemCode";

              SqlCommand cmd = new SqlCommand(sql, con);
              cmd.CommandType = System.Data.CommandType.Text;
              cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
              cmd.ExecuteNonQuery();

              con.Close();
            }

          }
        }
        catch (SqlException ex)
        {
        }


      }
      catch (SqlException ex)
      {
      }


    }
    /// <summary>
    /// Sets ReOrderQty on the item's Inventory row to ThisQty. It works exactly like
    /// UpdateInventoryROL except for the column it writes.
    /// </summary>
    public static void UpdateInventoryROQ(string ItemCode, double ThisQty)
    {
      try
      {
        System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
        string cs = DbConfig.MainConnectionString;



        try
        {
          using (SqlConnection con = new SqlConnection(cs))
          {
            {
              con.Open();

              string sql =
               "UPDATE [Inventory] SET [ReOrderQty] = " + ThisQty + " WHERE  PartNumber = @ItemCode";

              SqlCommand cmd = new SqlCommand(sql, con);
              cmd.CommandType = System.Data.CommandType.Text;
              cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
              cmd.ExecuteNonQuery();

              con.Close();
            }

          }
        }
        catch (SqlException ex)
        {
        }


      }
      catch (SqlException ex)
      {
      }


    }
  }
}
