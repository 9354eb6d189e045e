using DevExpress.XtraEditors;
using MelvinixAccount.Classes.TaxTypes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDL
    {
        #region Get Only
        /// <summary>
        /// Returns the item's UnitPrice. It returns 0 for a missing item, a NULL price or any
        /// SqlException, so a 0 result cannot tell these cases apart. If more than one row matches,
        /// the last one read wins.
        /// </summary>
        public static double GetInventoryCurrentUnitPrice(string ItemCode)
        {
            double UnitPrice = 0;

            // Re-reads connectionStrings from the config file on every call, so edits to the file
            // take effect without a restart. A missing entry throws NullReferenceException on the
            // next line, outside the try block.
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT UnitPrice from Inventory where Partnumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (myReader.GetValue(0) != DBNull.Value)
                        {
                            UnitPrice = Convert.ToDouble(myReader.GetValue(0));
                        }
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return UnitPrice;
        }

        /// <summary>
        /// Same rules as GetInventoryCurrentUnitPrice, but for SpecialPrice.
        /// </summary>
        public static double GetInventoryCurrentSpecialPrice(string ItemCode)
        {
            double SpecialPrice = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT SpecialPrice from Inventory where Partnumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (myReader.GetValue(0) != DBNull.Value)
                        {
                            SpecialPrice = Convert.ToDouble(myReader.GetValue(0));
                        }
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return SpecialPrice;
        }
        #endregion

        /// <summary>
        /// Minimum selling price from StandardCost and MarkUpPerc, always VAT inclusive, with the
        /// VAT rate taken from Parameters.GetVAT rather than the item's own tax type.
        /// </summary>
        public static double GetInventoryMinimumSelling(string ItemCode)
        {
            double UnitPrice = 0;
            // These start at 1, not 0, so a missing item or a NULL column still gives a small
            // positive price rather than zero.
            double StandardCost = 1;
            double MarkUpPerc = 1;
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT StandardCost, MarkUpPerc from Inventory where Partnumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (myReader.GetValue(0) != DBNull.Value)
                        {
                            StandardCost = Convert.ToDouble(myReader.GetValue(0));
                        }
                        if (myReader.GetValue(1) != DBNull.Value)
                        {
                            MarkUpPerc = Convert.ToDouble(myReader.GetValue(1));
                        }
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            double vat = Parameters.GetVAT();
            // The markup is divided by 3 before it is turned into a fraction. Example: cost 100,
            // markup 30 and VAT 15 give 100 * 1.10 * 1.15 = 126.5, and RoundSell turns that into
            // 129. With no matching row both factors stay at 1, giving 1 * (1/300 + 1) * (VAT
            // factor), which rounds to 1 at ordinary VAT rates.
            UnitPrice = StandardCost * (MarkUpPerc / 3/ 100 + 1) * (vat / 100 + 1);

            UnitPrice = RoundSell(UnitPrice);

            return UnitPrice;
        }

        /// <summary>
        /// Suggested selling price from LastReceivedCost and MarkUpPerc. VAT is added only when
        /// retail prices are set as tax inclusive, and the rate comes from the item's own tax type.
        /// </summary>
        public static double GetInventoryNewSelling(string ItemCode)
        {
            List<TaxType> myTaxTypes = new List<TaxType>();
            myTaxTypes = melvinix.PubClass.MyTaxTypes;

            bool TaxInclusive = FinancialDLLinq.GetRetailPriceInclusive();
            double UnitPrice = 0;
            double LastReceivedCost = 1;
            double MarkUpPerc = 1;
            // If the item has no row or its TaxType is NULL, "VAT" is used to look up the rate.
            string TaxType = "VAT";
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT LastReceivedCost, MarkUpPerc, TaxType from Inventory where Partnumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        if (myReader.GetValue(0) != DBNull.Value)
                        {
                            LastReceivedCost = Convert.ToDouble(myReader.GetValue(0));
                        }
                        if (myReader.GetValue(1) != DBNull.Value)
                        {
                            MarkUpPerc = Convert.ToDouble(myReader.GetValue(1));
                        }
                        if (myReader.GetValue(2) != DBNull.Value)
                        {
                            TaxType = myReader.GetValue(2).ToString();
                        }
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            // Single throws InvalidOperationException when no tax type, or more than one, has this
            // TType. It sits outside the try block, so the exception reaches the caller.
            double vat = Convert.ToDouble(myTaxTypes.Where(x => x.TType == TaxType).Select(x => x.Percentage).Single());

            // Example: cost 200, markup 25 and VAT 15. Exclusive: 200 * 1.25 = 250, then RoundSell
            // gives 249. Inclusive: 250 * 1.15 = 287.5, then 28.75 rounds to 29, giving 289.
            if (!TaxInclusive)
            {
                UnitPrice = LastReceivedCost * (MarkUpPerc / 100 + 1);
            }
            else
            {
                UnitPrice = LastReceivedCost * (MarkUpPerc / 100 + 1) * (vat / 100 + 1);
            }
            UnitPrice = RoundSell(UnitPrice);

            return UnitPrice;
        }

        /// <summary>
        /// Rounds a computed selling price. Up to and including 100 it rounds to the nearest whole
        /// unit with halves going up, done in decimal so the remainder test is exact: 45.50 gives
        /// 46, 45.49 gives 45. Above 100 it rounds to the nearest ten and takes one off, so prices
        /// end in 9.
        /// </summary>
        public static double RoundSell(double price)
        {
            // The cast to decimal throws OverflowException for NaN, infinity or values beyond the
            // decimal range, and nothing here catches it.
            decimal PriceDec = (decimal)price;
            decimal Rem = new decimal(1);
            double SellPrice = 0;

            if (price <= 100)
            {
                // The remainder keeps the sign of the price, so -2.3 leaves -0.3, which is below a
                // half, and gives -2. Positive prices always round half up.
                SellPrice = (Double)(PriceDec - (PriceDec) % Rem + (PriceDec % Rem < Rem / 2 ? 0 : Rem));
            }
            else
            {
                // Math.Round uses banker's rounding by default, so an exact half goes to the even
                // ten: 125 gives 12.5, then 12, then 119, but 135 gives 13.5, then 14, then 139.
                // Other values: 234 gives 23.4, then 23, then 229. A price just over 100, such as
                // 100.4, gives 10.04, then 10, then 99.
                SellPrice = Math.Round(price / 10) * 10 - 1;
            }
            return SellPrice;
        }

        #region Update Statements
        /// <summary>
        /// Names the period value fields for UpdateInventoryWHValuesPeriod.
        /// </summary>
        public enum CodeTypeFieldName
        {
            TransactionsInPeriod,
            GrossQty,
            GrossValue,
            CostOfSales,
            GrossSales
        }

        public static void UpdateInventoryWHValuesPeriod(string ItemCode, Double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period, string Warehouse)
        {
        }

        /// <summary>
        /// Sets the supplier name. A null name or item code becomes an empty string rather than
        /// NULL.
        /// </summary>
        public static void UpdateInventorySupplier(string ItemCode, string SupplierName)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [Supplier] = @SupplierName WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@SupplierName", SupplierName ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// Single-argument form: always writes 0 to [Discountinued] and stamps LastActionDate.
        /// </summary>
        public static void UpdateInventoryDiscontinued(string ItemCode)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [Discountinued] =  0 , LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// Sets cost and received date on every serial row that matches this order, GRV, warehouse
        /// and item together. When nothing matches it does nothing and reports nothing.
        /// </summary>
        public static void UpdateInvSerialNumCostDate(string OrderNumber, string GRVNumber, String Warehouse, String ItemCode, double Cost, DateTime ThisDate)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // Cost and ThisDate are written into the SQL text through their ToString
                    // forms, which follow the current culture. The date text has to be a form SQL
                    // Server accepts under style 103 (day/month/year). Cost needs a '.' decimal
                    // separator, or the statement text changes.
                    string strSQL = "UPDATE InventorySerialNumber SET CostPrice = " + Cost + " , ObjectReceived = CONVERT(DATETIME,'" + ThisDate + "',103) WHERE OrderNumber = @OrderNumber AND GRVNumber = @GRVNumber AND Warehouse = @Warehouse AND PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    cmd.Parameters.AddWithValue("@GRVNumber", GRVNumber ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        public static void UpdateInvSerialNumFARegID(string SerialNumber, int FARegID, string RegNum)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // FARegID is an int, so putting it into the text cannot change the statement's
                    // shape. Both the serial number and the alternate number must match.
                    string strSQL = "UPDATE InventorySerialNumber SET FARegID = " + FARegID + " WHERE SerialNumber = @SerialNumber AND AlternateSerialNumber = @RegNum";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@RegNum", RegNum ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        /// <summary>
        /// Writes StandardCost and LastReceivedCost. When average costing is on, StandardCost is
        /// replaced by the weighted cost read beforehand, while LastReceivedCost always stays the
        /// cost passed in.
        /// </summary>
        public static void UpdateInventorySCLastRC(string ItemCode, double Cost)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    double f = Cost;

                    if (Parameters.EnableAverageCost())
                    {
                        // The weighted cost is read before the update runs, so it does not see
                        // this receipt's cost unless the caller has already recorded it elsewhere.
                        f = InventoryDLLINQ.GetItemWeightedCost(ItemCode.Trim().ToUpper());
                    }

                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // StandardCost and Cost go into the SQL text in current-culture format, so
                        // the decimal separator has to be '.' for the statement to read as
                        // intended.
                        string strSUBITEM_SQL = "UPDATE [Inventory] SET StandardCost = " + f + ", LastReceivedCost = " + Cost + ", LastReceivedDate = GETDATE(), LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        // The item code is trimmed and upper-cased here but not in the other
                        // methods. A null ItemCode throws NullReferenceException, and only
                        // SqlException is caught.
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode.Trim().ToUpper());
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// Returns the item's Serialised flag, or false when the item is missing. A NULL column
        /// makes GetBoolean throw SqlNullValueException, which is not a SqlException and so reaches
        /// the caller.
        /// </summary>
        public static bool IsSerialInvItem(string ItemCode)
        {
            bool UnitPrice = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT Serialised FROM Inventory WHERE PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        UnitPrice = myReader.GetBoolean(0);
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return UnitPrice;
        }

        /// <summary>
        /// Same as IsSerialInvItem, but reads IsInternational for a supplier. A missing supplier
        /// gives false, and a NULL value throws.
        /// </summary>
        public static bool IsSupplierInternational(string SuppNumber)
        {
            bool UnitPrice = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT IsInternational FROM Supplier WHERE SupplierNumber = @SuppNumber";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        UnitPrice = myReader.GetBoolean(0);
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return UnitPrice;
        }

        public static void InventorySerialNumberInsert(String ItemCode, String Warehouse, String OrderNumber, String GRVNumber, String SerialNumber, String AltSerialNumber, double Cost)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    // A new serial row starts as a GRV receipt: not closed, not dispatched, no
                    // fixed-asset link (FARegID 0, 'NA'), received now, and selling price 0. Cost
                    // goes into the text in current-culture format.
                    string strSQL = "INSERT INTO InventorySerialNumber (PartNumber, Warehouse, OrderNumber,Objectnumber, GRVNumber, SerialNumber, AlternateSerialNumber,TransactionClosed, ObjectType, ObjectReceived, Dispatched, TransStore, CostPrice, SellingPrice, FARegID, FADescription) VALUES (@ItemCode, @Warehouse, @OrderNumber,'', @GRVNumber, @SerialNumber, @AltSerialNumber, 0,'GRV',GETDATE(),0,0, " + Cost + ",0,0,'NA')";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    cmd.Parameters.AddWithValue("@GRVNumber", GRVNumber ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.Parameters.AddWithValue("@AltSerialNumber", AltSerialNumber ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        public static void UpdateInvSerialNumWH(string SerialNumber, string Warehouse)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // Moves every row with this serial number, whatever its part number, into the
                    // new warehouse.
                    string strSQL = "UPDATE InventorySerialNumber SET Warehouse = @Warehouse WHERE SerialNumber = @SerialNumber";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        public static void UpdateInvSerialNumWHFromWH(String Warehouse, String OldWarehouse, String ItemCode)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // Moves all serials of one item from the old warehouse to the new one. Rows
                    // are matched on the old warehouse value, so passing the same name for both
                    // leaves the rows as they are.
                    string strSQL = "UPDATE InventorySerialNumber SET Warehouse = @Warehouse WHERE  Warehouse = @OldWarehouse AND PartNumber =@ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@OldWarehouse", OldWarehouse ?? "");
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        public static void InventorySerialTransferInsert(String ItemCode, String Warehouse, String SerialNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();
                    // Records one transfer row stamped with the server's clock. It does not move
                    // the serial itself; UpdateInvSerialNumWH does that.
                    string strSQL = "INSERT INTO InventorySerialTransfer (PartNumber, Warehouse, SerialNumber, TransferDate) VALUES (@ItemCode, @Warehouse, @SerialNumber,GETDATE())";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        /// <summary>
        /// True when at least one InventoryWareHouse row exists for this item and warehouse.
        /// Duplicate rows still give true.
        /// </summary>
        public static bool IsItemInInvWH(string ItemCode, string WH)
        {
            bool UnitPrice = false;
            int result = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT PartNumber FROM InventoryWareHouse WHERE PartNumber = @ItemCode AND WareHouse = @WH";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    cmd.Parameters.AddWithValue("@WH", WH ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        result = 1;
                    }
                    if (result == 0)
                    {
                        UnitPrice = false;
                    }
                    else if (result == 1)
                    {
                        UnitPrice = true;
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return UnitPrice;
        }

        /// <summary>
        /// Reads IsWholesale. A missing item gives false, and a NULL value throws as in
        /// IsSerialInvItem.
        /// </summary>
        public static bool IsItemWholesale(string ItemCode)
        {
            bool UnitPrice = false;
            int result = 0;

            ConfigurationManager.RefreshSection("connectionStrings");
            string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection cn = new SqlConnection(conn))
                {
                    cn.Open();

                    string strSQL = "SELECT IsWholesale FROM Inventory WHERE PartNumber = @ItemCode";
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader myReader;
                    myReader = cmd.ExecuteReader();
                    while (myReader.Read())
                    {
                        UnitPrice = myReader.GetBoolean(0);
                    }
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
            }
            return UnitPrice;
        }

        public static void UpdateInventoryGroup(string ItemCode, string Group)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // Group, type and brand updates also stamp LastActionDate with the
                        // server's clock.
                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [InventoryGroup] = @Group, LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Group", Group ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void UpdateInventoryType(string ItemCode, string Type)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [InventoryType] = @Type, LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Type", Type ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void UpdateInventoryBrand(string ItemCode, string Brand)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // The brand is stored in the InventoryCategory column.
                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [InventoryCategory] = @Brand, LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@Brand", Brand ?? "");
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// IsDiscontinue is an Int32 and goes straight into the SQL text. Any integer is sent, and
        /// the column type decides whether the value is accepted.
        /// </summary>
        public static void UpdateInventoryDiscontinued(string ItemCode, Int32 IsDiscontinue)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "UPDATE [Inventory] SET [Discontinued] = " + IsDiscontinue + ", LastActionDate = GETDATE() WHERE  PartNumber = @ItemCode";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// No WHERE clause, so every row in CodeLinksGT is removed.
        /// </summary>
        public static void DeleteAllCodeLinksGT()
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "DELETE FROM CodeLinksGT";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void DeleteCodeLinksGT(string CodeText)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // A null CodeText becomes an empty string, which removes only rows whose
                        // group is exactly empty, not NULL ones.
                        string strSUBITEM_SQL = "DELETE FROM CodeLinksGT WHERE InventoryGroup = @CodeText";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void DeleteCodeLinksGTTypes(string CodeText)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "DELETE FROM CodeLinksGT WHERE InventoryType = @CodeText";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void DeleteCodeLinksGTTypesFromGroup(string CodeText, string Group)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // Only links that match both the type and the group are removed. Links for
                        // the same type under other groups stay.
                        string strSUBITEM_SQL = "DELETE FROM CodeLinksGT WHERE InventoryType = @CodeText AND InventoryGroup = @Group";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.Parameters.AddWithValue("@Group", Group ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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
        /// No WHERE clause, so every row in CodeLinksTB is removed.
        /// </summary>
        public static void DeleteAllCodeLinksTB()
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "DELETE FROM CodeLinksTB";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void DeleteCodeLinksTB(string CodeText)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        // In CodeLinksTB the brand is matched on the InventoryBrand column.
                        string strSUBITEM_SQL = "DELETE FROM CodeLinksTB WHERE InventoryBrand = @CodeText";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        public static void DeleteCodeLinksTBTypes(string CodeText)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string conn = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection cn = new SqlConnection(conn))
                    {
                        cn.Open();

                        string strSUBITEM_SQL = "DELETE FROM CodeLinksTB WHERE InventoryType = @CodeText";
                        SqlCommand cmd = new SqlCommand(strSUBITEM_SQL, cn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@CodeText", CodeText ?? "");
                        cmd.ExecuteNonQuery();
                        cn.Close();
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

        #endregion
    }
}
