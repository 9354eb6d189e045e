/*
 * Two static SQL Server helpers: one deletes the CodeLinksTB rows for a given type and brand, and
 * the other reads an Inventory item's description by part number. Each call refreshes the
 * connectionStrings section, opens its own connection, runs a parameterized command and discards
 * any SqlException, so callers see no failure.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace EldaRia
{
    public static partial class InventoryDL
    {

        /// <summary>
        ///Method to Delete the Type links of a Brand
        /// </summary>
        /// <param name="IType"></param>
        /// <param name="Brand"></param>

        public static void DeleteCodeLinksTBTypesFromBrand(string IType, string Brand)
        {
            try
            {
                // Re-reading the section picks up edits to the config file without restarting the
                // process.
                ConfigurationManager.RefreshSection("connectionStrings");
                // Only SqlException is caught below, so a missing entry here surfaces as a
                // different exception to the caller.
                String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connString))
                    {

                        conn.Open();

                        string sql = "DELETE FROM CodeLinksTB WHERE InventoryType = @InventoryType AND InventoryBrand = @InventoryBrand";
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandType = System.Data.CommandType.Text;
                        // A null argument becomes an empty string, so it matches only rows whose
                        // column is empty, not rows holding NULL.
                        cmd.Parameters.AddWithValue("@InventoryType", IType ?? "");
                        cmd.Parameters.AddWithValue("@InventoryBrand", Brand ?? "");
                        // Removes every matching row; when none match, nothing changes and no
                        // error is raised.
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException SQLexception) { }
            }
            catch (SqlException SQLexception) { }
        }





































        /// <summary>
        /// Method to Get Item Description
        /// </summary>
        /// <param name="ItemCode"></param>
        public static string GetItemDescr(string ItemCode)
        {
            // Stays empty when no row matches or a SqlException is swallowed.
            string ItemDescr = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    string sql = "SELECT Description from Inventory where Partnumber = @PartNumber";
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("@PartNumber", ItemCode ?? "");
                    SqlDataReader foundReader;
                    foundReader = cmd.ExecuteReader();

                    // If several rows share the part number, the last one read wins: rows "A" then
                    // "B" return "B".
                    while (foundReader.Read())
                    {
                        // A database NULL converts to an empty string here.
                        ItemDescr = foundReader.GetValue(0).ToString();
                    }
                    conn.Close();
                }
            }
            catch (SqlException SQLexception) { }

            return ItemDescr;
        }

















    }


}
