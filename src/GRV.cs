/*
 * Records goods-received vouchers (GRVs) against purchase orders and keeps order lines, order
 * headers and inventory costs in step with them. Most write methods have two paths. When the
 * caller passes an open SqlConnection, the statement goes to SharedConnection.Execute with an
 * anonymous parameter object, so several calls can run on that one connection. Otherwise it goes
 * to Db.TryExecute or Db.TryRead with parameters built by Db.Text or SqlParameter. Receiving adds
 * quantities to order lines and flags them complete, and CloseOrderIfReceived then closes the
 * header once every line is covered. The import-cost helpers read the current standard cost, write
 * new cost fields and append a history row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Web.UI;
using System.Transactions;
using System.Data;

namespace EldaRia
{
    public static partial class GRV
    {
        /// <summary>
        /// Removes every GRVLine row for the given GRV number; a number with no lines affects
        /// nothing and is not an error.
        /// </summary>
        public static void GRVLineDeleteAll(string GRVNumber, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "DELETE FROM GRVLine WHERE GRVNumber = @GRVNumber", new { GRVNumber = GRVNumber });
            }
            else
            {
                Db.TryExecute("DELETE FROM GRVLine WHERE GRVNumber = @GRVNumber",
            Db.Text("@GRVNumber", GRVNumber));
            }
        }

        /// <summary>
        /// Removes the GRVHeader row for the given number. Passing the same external connection
        /// here and to GRVLineDeleteAll lets both deletes run on it.
        /// </summary>
        public static void GRVHeaderDelete(string GRVNumber, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "DELETE FROM GRVHeader WHERE GRVNumber = @GRVNumber", new { GRVNumber = GRVNumber });
            }
            else
            {
                Db.TryExecute("DELETE FROM GRVHeader WHERE GRVNumber = @GRVNumber",
            Db.Text("@GRVNumber", GRVNumber));
            }
        }

        /// <summary>
        /// Needs an open connection, because there is no path without one. A null PONumber becomes
        /// an empty string and surrounding spaces are trimmed before matching.
        /// </summary>
        public static void CloseOrderIfReceived(string PONumber, SqlConnection externalConn)
        {
            // The header is set Closed and Completed only if it is not cancelled, not already
            // closed, has PPO null or 0, has at least one line, and no line has Quantity above
            // GRVQty (NULL counted as 0). Example: lines with Quantity 10 and 5 and GRVQty 10 and
            // 3 leave the order open; once the second line reaches GRVQty 5 it closes. Calling it
            // again on a closed order changes nothing.
            SharedConnection.Execute(externalConn, "UPDATE OrderHeader SET Closed = 1, Completed = 1 " +
                "WHERE OrderNumber = @PONumber AND Cancelled = 0 AND Closed = 0 AND ISNULL(PPO, 0) = 0 " +
                "AND EXISTS (SELECT 1 FROM OrderLine l WHERE l.OrderNumber = @PONumber) " +
                "AND NOT EXISTS (SELECT 1 FROM OrderLine l WHERE l.OrderNumber = @PONumber AND l.Quantity > ISNULL(l.GRVQty, 0))",
                new { PONumber = (PONumber ?? "").Trim() });
        }

        /// <summary>
        /// Adds MovementQty and GRVQty to the current column values rather than overwriting them,
        /// so each call accumulates and a negative amount subtracts. Every line whose OrderNumber
        /// and PartNumber match is updated.
        /// </summary>
        public static void OrderLineUpdate(string PONumber, string ItemCode, double MovementQty, double GRVQty, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE OrderLine set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty WHERE OrderNumber = @PONumber and PartNumber = @ItemCode", new { PONumber = PONumber, ItemCode = ItemCode, MovementQty = MovementQty, GRVQty = GRVQty });
            }
            else
            {
                Db.TryExecute("UPDATE OrderLine set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty WHERE OrderNumber = @PONumber and PartNumber = @ItemCode",
                new SqlParameter("@MovementQty", MovementQty),
                new SqlParameter("@GRVQty", GRVQty),
                Db.Text("@PONumber", PONumber),
                Db.Text("@ItemCode", ItemCode));
            }
        }

        /// <summary>
        /// Same increment as OrderLineUpdate, but lines are matched on AliasItemcode instead of
        /// PartNumber, for receipts keyed by the alias code.
        /// </summary>
        public static void OrderLineUpdateAlias(string PONumber, string ItemCode, double MovementQty, double GRVQty, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE OrderLine set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty WHERE OrderNumber = @PONumber and AliasItemcode = @ItemCode", new { PONumber = PONumber, ItemCode = ItemCode, MovementQty = MovementQty, GRVQty = GRVQty });
            }
            else
            {
                Db.TryExecute("UPDATE OrderLine set MovementQty = MovementQty + @MovementQty,GRVQty = GRVQty + @GRVQty WHERE OrderNumber = @PONumber and AliasItemcode = @ItemCode",
                new SqlParameter("@MovementQty", MovementQty),
                new SqlParameter("@GRVQty", GRVQty),
                Db.Text("@PONumber", PONumber),
                Db.Text("@ItemCode", ItemCode));
            }
        }

        /// <summary>
        /// Sets GRVComplete on the order lines matched by PartNumber. It touches no quantities and
        /// does not close the header.
        /// </summary>
        public static void OrderLineUpdateComplete(string PONumber, string ItemCode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE OrderLine set GRVComplete = 1 WHERE OrderNumber = @PONumber and PartNumber = @ItemCode", new { PONumber = PONumber, ItemCode = ItemCode });

            }
            else
            {
                Db.TryExecute("UPDATE OrderLine set GRVComplete = 1 WHERE OrderNumber = @PONumber and PartNumber = @ItemCode", Db.Text("@PONumber", PONumber),
                Db.Text("@ItemCode", ItemCode));
            }
        }

        /// <summary>
        /// Alias counterpart of OrderLineUpdateComplete, matching lines on AliasItemcode.
        /// </summary>
        public static void OrderLineUpdateCompleteAlias(string PONumber, string ItemCode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE OrderLine set GRVComplete = 1 WHERE OrderNumber = @PONumber and AliasItemcode = @ItemCode", new { PONumber = PONumber, ItemCode = ItemCode });

            }
            else
            {
                Db.TryExecute("UPDATE OrderLine set GRVComplete = 1 WHERE OrderNumber = @PONumber and AliasItemcode = @ItemCode", Db.Text("@PONumber", PONumber),
                Db.Text("@ItemCode", ItemCode));
            }
        }

        /// <summary>
        /// Flags the GRV header as having had import costs applied. It always goes to Db.TryExecute
        /// and has no shared-connection option.
        /// </summary>
        public static void UpdateGRVImportCostsDone(string GRVNumber)
        {
            Db.TryExecute("UPDATE GRVHeader SET ImportCostsDone = 1 WHERE GRVNumber = @GRVNumber",
                Db.Text("@GRVNumber", GRVNumber));
        }

        public static double GetStandardCost(string ItemCode)
        {
            double StandardCost = 0;
            Db.TryRead("SELECT StandardCost FROM Inventory WHERE PartNumber = @ItemCode",
        delegate (SqlDataReader reader)
        {
            if (reader.GetValue(0) == System.DBNull.Value)
            {
                StandardCost = 0;
                return;
            }
            StandardCost = Convert.ToDouble(reader.GetValue(0).ToString());
        },
        Db.Text("@ItemCode", ItemCode));
            return StandardCost;
        }

        /// <summary>
        /// ITotal is written to both StandardCost and LastReceivedCost, so after this call the two
        /// columns hold the same figure.
        /// </summary>
        public static void UpdateInventoryCosts(double ITotal, double iCost, double ImportCostPerc, string ItemCode)
        {
            Db.TryExecute("UPDATE Inventory SET StandardCost = @ITotal, LastReceivedCost = @ITotal, InternationalCost = @iCost, ImportDutyPercentage = @ImportCostPerc WHERE PartNumber = @ItemCode",
                new SqlParameter("@ITotal", ITotal),
                new SqlParameter("@iCost", iCost),
                new SqlParameter("@ImportCostPerc", ImportCostPerc),
                Db.Text("@ItemCode", ItemCode));
        }

        /// <summary>
        /// The history row stores the cost before the change (StandardCost as CurrentCost) and
        /// after it (ITotal as NewCost). TransDate comes from the database server clock through
        /// GETDATE().
        /// </summary>
        public static void InsertInventoryImpCostHistory(string GRVNumber, string ItemCode, double StandardCost, double ITotal, double iCost, double IExc, double ImportCostPerc, string UserName)
        {
            Db.TryExecute("INSERT INTO InventoryImpCostHistory (PartNumber, CurrentCost, NewCost, IntCost, ExchRate, ImportCostPerc, TransDate,UserName ) VALUES (@ItemCode,@StandardCost,@ITotal,@iCost,@IExc,@ImportCostPerc ,GETDATE() ,@UserName )",
       Db.Text("@ItemCode", ItemCode),
       new SqlParameter("@StandardCost", StandardCost),
       new SqlParameter("@ITotal", ITotal),
       new SqlParameter("@iCost", iCost),
       new SqlParameter("@IExc", IExc),
       new SqlParameter("@ImportCostPerc", ImportCostPerc),
       Db.Text("@UserName", UserName));
        }

        /// <summary>
        /// The IF NOT EXISTS guard makes a repeated call with the same order number a no-op. A new
        /// header starts with zero totals and flags, Notes 'CCV', SCurrency 'R', and both OrderDate
        /// and EDDate set from GETDATE().
        /// </summary>
        public static void InsertPOrderHeaderCCV(string OrderNumber, string SupplierNumber, string SupplierName, int IsInternational, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                // The user name is read from AppSession at call time and passed unchanged, null
                // included, on the shared-connection path.
                SharedConnection.Execute(externalConn, "IF NOT EXISTS (SELECT 1 FROM OrderHeader WHERE OrderNumber = @OrderNumber) INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName, [User], OrderDate, SubTotal, Discount, Exclusive, VAT, Inclusive, Notes, GRV, Closed, NoVat, PPO, EDDate, Cancelled, IsInternational, SCurrency, Completed, ExchRate, POPO, GRVCount) VALUES (@OrderNumber, @SupplierNumber, @SupplierName, @UserName, GETDATE(), 0, 0, 0, 0, 0, 'CCV', 0, 0, 0, 0, GETDATE(), 0, @IsInternational, 'R', 0, 0, 0, 0)",
                    new
                    {
                        OrderNumber = OrderNumber,
                        SupplierNumber = SupplierNumber,
                        SupplierName = SupplierName,
                        UserName = AppSession.UserName,
                        IsInternational = IsInternational
                    });
            }
            else
            {
                // This path opens its own connection from DbConfig.MainConnectionString, so it
                // runs outside any connection the caller may hold.
                string connectionString = DbConfig.MainConnectionString;
                try
                {
                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand("IF NOT EXISTS (SELECT 1 FROM OrderHeader WHERE OrderNumber = @OrderNumber) INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName,[User], OrderDate, SubTotal,Discount, Exclusive, VAT, Inclusive, Notes, GRV, Closed, NoVat, PPO, EDDate, Cancelled, IsInternational, SCurrency, Completed, ExchRate, POPO, GRVCount) VALUES (@OrderNumber,@SupplierNumber, @SupplierName,@UserName, GETDATE(), 0,0, 0, 0, 0,'CCV', 0, 0,0, 0, GETDATE(),0,@IsInternational, 'R', 0, 0, 0, 0 )", conn);
                        cmd.CommandType = CommandType.Text;
                        // Null arguments are sent as empty strings here, unlike the
                        // shared-connection path.
                        cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                        cmd.Parameters.AddWithValue("@SupplierNumber", SupplierNumber ?? "");
                        cmd.Parameters.AddWithValue("@SupplierName", SupplierName ?? "");
                        cmd.Parameters.AddWithValue("@UserName", AppSession.UserName ?? "");
                        cmd.Parameters.AddWithValue("@IsInternational", IsInternational);
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Falls back to the current local time both when no AccountsPayable row matches and when
        /// SupInvDate is NULL.
        /// </summary>
        public static DateTime GetSupInvDate(string GRVNumber)
        {
            DateTime SupInvDate = DateTime.Now;
            Db.TryRead("SELECT SupInvDate FROM AccountsPayable WHERE GRVNumber = @GRVNumber",
        delegate (SqlDataReader reader)
        {
            if (reader.GetValue(0) == System.DBNull.Value)
            {
                SupInvDate = DateTime.Now;
                return;
            }
            // The value is turned into a string and parsed back with Convert.ToDateTime, so the
            // round trip depends on the current culture's date format.
            SupInvDate = Convert.ToDateTime(reader.GetValue(0).ToString());
        },
        Db.Text("@GRVNumber", GRVNumber));
            return SupInvDate;
        }

        /// <summary>
        /// Lists the number of every GRV header. The query has no ordering, so the order of results
        /// is whatever the database returns.
        /// </summary>
        public static List<GRVList> GetGRVNumbers()
        {
            List<GRVList> ListItems = new List<GRVList>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {

                // ToList runs the query inside the using block, so the rows are read before the
                // data context is disposed.
                return (from T in dc.GRVHeaders
                        select new GRVList { GRVNumber = T.GRVNumber }).ToList();
            }
        }

        /// <summary>
        /// Carries only the GRV number, for use as a list item.
        /// </summary>
        public class GRVList
        {
            public string GRVNumber { get; set; }
        }
    }
}
