using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDL
    {
        /// <summary>
        /// Returns the supplier's lead time. It falls back to 14 when the supplier is not found,
        /// its LeadTime is NULL, or a SqlException is caught.
        /// </summary>
        public static double GetSupplierLeadTime(string Supplier)
        {

            //Default is 14 If nothing is set//
            double leadTime = 14;

            //Get DB connection string//
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {

                    conn.Open();

                    string queryExpressionGet = "SELECT  LeadTime FROM Supplier  WHERE  SupplierNumber = @Supplier";
                    SqlCommand commandGet = new SqlCommand(queryExpressionGet, conn);
                    commandGet.CommandType = CommandType.Text;
                    commandGet.Parameters.AddWithValue("@Supplier", Supplier ?? string.Empty);

                    SqlDataReader readerGet = commandGet.ExecuteReader();


                    while (readerGet.Read())
                    {
                        if (readerGet.GetValue(0) == DBNull.Value)
                        {
                            // A NULL lead time gives the same 14 as the default above.
                            leadTime = 14;
                        }
                        else
                        {
                            // The value goes through its string form, so a stored 7 comes back as
                            // 7.0.
                            leadTime = Convert.ToDouble(readerGet.GetValue(0).ToString());
                        }

                    }
                    conn.Close();
                }
            }
            catch (SqlException)
            {
            }

            return leadTime;

        }


    }
}
