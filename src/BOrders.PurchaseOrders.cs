/*
 * Static data-access methods for purchase orders and back orders. Each ADO.NET method re-reads the
 * named connection string, opens its own SQL Server connection, runs one parameterized statement
 * and lets the using block dispose the connection. Headers and lines are written by
 * InsertPOrderHeader and InsertPOrderLine. The lookups return a single value with a fallback of ""
 * or "0" when nothing is found. Back-order progress is kept as flags and quantities in
 * InventoryBackOrderLine, OrderLine, OrderLineBO and InventoryBackOrder. No method shares a
 * connection or transaction with another, so each call commits on its own. CancelBO and CloseBO go
 * through a LINQ to SQL data context instead of a raw connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class BOrders
    {

        /// <summary>
        /// Writes one OrderHeader row per call. The column list and the VALUES list pair up by
        /// position, so a new column must be added to both at the same place or values land in the
        /// wrong columns. The totals SubTotal through Inclusive are stored exactly as passed;
        /// nothing here checks that Exclusive plus VAT equals Inclusive. RequiredDate is stored in
        /// EDDate. Nothing here checks for an existing OrderNumber, so a duplicate header depends
        /// on the table's own constraints, and any SqlException that results is rethrown.
        /// </summary>
        public static void InsertPOrderHeader(string OrderNumber, string SupplierNumber, string SupplierName,
            string AccountNumber, string Address1, string Address2, string Address3, string Address4, string AddressCode,
            string User, string Type, double SubTotal, double Discount, double Exclusive, double VAT, double Inclusive,
            string Notes, string WarehouseShortName, int NoVat, string SCurrency, string StockList, DateTime RequiredDate)
        {
            // The connectionStrings section is re-read from disk on every call, so an edited
            // config file takes effect without restarting. The cost is a file read per database
            // call.
            ConfigurationManager.RefreshSection("connectionStrings");
            // If no entry with this name exists, the indexer returns null and reading
            // ConnectionString throws NullReferenceException. This happens before the try, and
            // that catch only handles SqlException, so it would not help anyway.
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                // The using block disposes the connection even when ExecuteNonQuery throws and the
                // explicit Close further down is skipped.
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    // A server that is unreachable or refuses the login raises SqlException here,
                    // and the catch below rethrows it like an insert failure.
                    sqlConnection.Open();
                    // GETDATE() stamps the header with the database server's clock, not the
                    // client's. The literal 0s and '' fill the columns this method does not take
                    // as arguments.
                    string cmdText = "INSERT INTO OrderHeader (OrderNumber, SupplierNumber, SupplierName, AccountNumber, Address1, Address2, Address3, Address4, AddressCode, [User], Type, OrderDate, SubTotal, Discount, Exclusive, VAT, Inclusive, Notes, GRV, Closed, WarehouseShortName, NoVat, PPO, EDDate, Cancelled, CancelReason, IsInternational, InternationalCost, SCurrency, Completed, ExchRate, POPO, GRVCount, StockList, IsConsignment, UseAddr2, DiscountPerc, InternationalDiscount) VALUES (@OrderNumber,@SupplierNumber,@SupplierName,@AccountNumber, @Address1,@Address2,@Address3, @Address4,@AddressCode,@User,@Type,GETDATE(),@SubTotal,@Discount,@Exclusive,@VAT,@Inclusive,@Notes,0,0 ,@WarehouseShortName,@NoVat,0,@RequiredDate,0,'',0,0,@SCurrency,0,0,0,0,@StockList,0,0,0,0)";
                    // With CommandType.Text the string is run as a batch and each @name is bound
                    // from the Parameters collection by name.
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // The address and identity fields here are passed as given, without the
                    // null-to-"" substitution used for the later fields.
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber);
                    cmd.Parameters.AddWithValue("@SupplierNumber", SupplierNumber);
                    cmd.Parameters.AddWithValue("@SupplierName", SupplierName);
                    cmd.Parameters.AddWithValue("@AccountNumber", AccountNumber);
                    cmd.Parameters.AddWithValue("@Address1", Address1);
                    cmd.Parameters.AddWithValue("@Address2", Address2);
                    cmd.Parameters.AddWithValue("@Address3", Address3);
                    cmd.Parameters.AddWithValue("@Address4", Address4);
                    cmd.Parameters.AddWithValue("@AddressCode", AddressCode);
                    // Null strings are sent as "" because AddWithValue with a null value leaves
                    // the parameter without a value, and SQL Server then rejects the command.
                    cmd.Parameters.AddWithValue("@User", User ?? "");
                    cmd.Parameters.AddWithValue("@Type", Type ?? "");
                    // AddWithValue infers SqlDbType.Float from a double, and SQL Server converts
                    // the value to the column's declared type on insert.
                    cmd.Parameters.AddWithValue("@SubTotal", SubTotal);
                    cmd.Parameters.AddWithValue("@Discount", Discount);
                    cmd.Parameters.AddWithValue("@Exclusive", Exclusive);
                    cmd.Parameters.AddWithValue("@VAT", VAT);
                    cmd.Parameters.AddWithValue("@Inclusive", Inclusive);
                    cmd.Parameters.AddWithValue("@Notes", Notes ?? "");
                    cmd.Parameters.AddWithValue("@WarehouseShortName", WarehouseShortName ?? "");
                    cmd.Parameters.AddWithValue("@NoVat", NoVat);
                    // RequiredDate fills the EDDate column, not a column named after it.
                    cmd.Parameters.AddWithValue("@RequiredDate", RequiredDate);
                    cmd.Parameters.AddWithValue("@SCurrency", SCurrency ?? "");
                    cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
                    // A SqlException from this insert is passed on by the catch below, so the
                    // caller knows the header row was not written.
                    cmd.ExecuteNonQuery();
                    // This line runs only on success. On failure, disposal at the end of the using
                    // block closes the connection instead.
                    sqlConnection.Close();
                }
            }
            catch (SqlException ex)
            {
                // The bare throw keeps the original stack trace, so the caller sees the
                // SqlException exactly as ADO.NET raised it.
                throw;
            }
        }

        /// <summary>
        /// Adds one OrderLine row. It does not check that an OrderHeader with this OrderNumber
        /// exists. Totals are not computed here: for Quantity 5 and Price 10 the caller itself has
        /// to pass Total 50, because the values are stored as given. The Qty argument is written to
        /// the BOQty column, while Quantity goes to Quantity.
        /// </summary>
        public static void InsertPOrderLine(string OrderNumber, string PartNumber, string Description, double Quantity,
            double IntPrice, double IntTotal, double Price, double Total, int MovementQty, string Warehouse,
            string InventoryType, double Qty, string BONumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The literal 0s fill GRVComplete and GRVQty, and the trailing 14 is the TAX
                    // rate.
                    string cmdText = "INSERT INTO OrderLine (OrderNumber, PartNumber, Description, Quantity, IntPrice, IntTotal, Price, Total, MovementQty, Warehouse, GRVComplete, GRVQty, InventoryType, BOQty, BONumber, TAX) VALUES (@OrderNumber,@PartNumber,@Description,@Quantity,@IntPrice,@IntTotal,@Price,@Total,@MovementQty,@Warehouse,0,0,@InventoryType,@Qty,@BONumber,14)";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // Unlike the header insert, a null OrderNumber is stored here as "", so such a
                    // line cannot share an order number with a header inserted with a null
                    // OrderNumber.
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    cmd.Parameters.AddWithValue("@PartNumber", PartNumber ?? "");
                    cmd.Parameters.AddWithValue("@Description", Description ?? "");
                    cmd.Parameters.AddWithValue("@Quantity", Quantity);
                    cmd.Parameters.AddWithValue("@IntPrice", IntPrice);
                    cmd.Parameters.AddWithValue("@IntTotal", IntTotal);
                    cmd.Parameters.AddWithValue("@Price", Price);
                    cmd.Parameters.AddWithValue("@Total", Total);
                    // MovementQty is an int, while Quantity and Qty are doubles, so fractional
                    // movement quantities cannot be passed.
                    cmd.Parameters.AddWithValue("@MovementQty", MovementQty);
                    cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
                    cmd.Parameters.AddWithValue("@InventoryType", InventoryType ?? "");
                    cmd.Parameters.AddWithValue("@Qty", Qty);
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    // Any SqlException raised here is rethrown by the catch below, so a failed
                    // line insert reaches the caller and the header stays in place.
                    cmd.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the warehouse code stored for a part in InventoryWarehouse. It returns "" when
        /// there is no row, when the value is NULL, or when any SqlException occurs, so callers
        /// cannot tell a missing part from a failed query.
        /// </summary>
        public static string GetItemWarehouse(string ItemCode)
        {
            string wareHouse = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The match is an equality test on Partnumber, so the result depends on the
                    // column's collation for case and trailing spaces.
                    string cmdText = "SELECT WareHouse from InventoryWarehouse where Partnumber = @ItemCode";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    // The reader is read to the end even though only the first row is used. The
                    // counter i only marks whether the first row has been taken.
                    SqlDataReader reader = cmd.ExecuteReader();
                    int i = 0;
                    while (reader.Read())
                    {
                        // Only the first row is kept when a part is stocked in several warehouses.
                        // No ORDER BY is given, so which warehouse counts as first is up to the
                        // database. No row gives "".
                        if (i == 0)
                        {
                            // A NULL WareHouse comes back as DBNull, and DBNull.ToString() returns
                            // "", so a NULL gives the same result as no row at all.
                            wareHouse = reader.GetValue(0).ToString();
                        }
                        i++;
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            // Reaching this line after a swallowed SqlException returns whatever was set before
            // the failure: "" if the failure came before the first row.
            return wareHouse;
        }

        /// <summary>
        /// Looks up the InventoryType of a part in Inventory, using the same first-row,
        /// empty-string-fallback pattern as GetItemWarehouse.
        /// </summary>
        public static string GetItemType(string ItemCode)
        {
            string itemType = "";

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    string cmdText = "SELECT InventoryType from Inventory where Partnumber = @ItemCode";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    // Every row is read, but i lets only the first row set itemType.
                    SqlDataReader reader = cmd.ExecuteReader();
                    int i = 0;
                    while (reader.Read())
                    {
                        // Only the first row is kept. No row or a SqlException gives "".
                        if (i == 0)
                        {
                            // A NULL InventoryType gives "" through DBNull.ToString(), the same as
                            // no row.
                            itemType = reader.GetValue(0).ToString();
                        }
                        i++;
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            return itemType;
        }

        /// <summary>
        /// Returns the Supplier value for a part from Inventory. Unlike GetItemWarehouse and
        /// GetItemType, this keeps the last row read rather than the first, and it maps NULL to "0"
        /// explicitly.
        /// </summary>
        public static string GetSupplier(string ItemCode)
        {
            // "0" is the not-found value. It is returned for no row, a NULL Supplier, or a
            // SqlException, so callers must treat "0" as no supplier.
            string Supplier = "0";

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // Matching is on PartNumber alone. If several Inventory rows share a part
                    // number, every one of them passes through the loop below.
                    string cmdText = "SELECT Supplier FROM Inventory  WHERE PartNumber = @ItemCode";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();
                    // Each row overwrites Supplier. For example, rows "S1" then NULL end as "0",
                    // and rows NULL then "S1" end as "S1".
                    while (reader.Read())
                    {
                        if (reader.GetValue(0) == DBNull.Value)
                        {
                            Supplier = "0";
                        }
                        else
                        {
                            Supplier = reader.GetValue(0).ToString();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            // The returned string is whatever ToString gives for the column, so a numeric Supplier
            // column comes back in its default text form.
            return Supplier;
        }


        /// <summary>
        /// "0" means no open order was found. Only headers of Type 'EXTERNAL' for this supplier and
        /// stock list match. If several match, the last row read is returned, and without an ORDER
        /// BY which one that is remains undefined.
        /// </summary>
        public static string SupplierPONumber(string SuppNumber, string StockList)
        {
            ///Get Supplier Order Number if the Supplier Order exists for Supplier
            string POrderNumber = "0";

            // The connection string is refreshed on every call, so this lookup always sees the
            // current config file.
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();

                    // A header matches only while its Type is exactly 'EXTERNAL'. Once
                    // UpdateOrderHeaderTypeNONE sets Type to '' for an order, this query no longer
                    // finds it, and "0" is returned if no other header matches.
                    string cmdText = "SELECT OrderNumber FROM OrderHeader WHERE SupplierNumber = @SuppNumber AND Type = 'EXTERNAL' AND StockList = @StockList";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    // A null SuppNumber or StockList becomes "", which matches headers stored with
                    // empty values rather than none.
                    cmd.Parameters.AddWithValue("@SuppNumber", SuppNumber ?? "");
                    cmd.Parameters.AddWithValue("@StockList", StockList ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // A NULL OrderNumber in the last row read yields "0", even if an earlier
                        // row had a real number.
                        if (reader.GetValue(0) == DBNull.Value)
                        {
                            POrderNumber = "0";
                        }
                        else
                        {
                            POrderNumber = reader.GetValue(0).ToString();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            // A SqlException anywhere above is swallowed, and the method returns the last value
            // set, usually "0".
            return POrderNumber;
        }



        /// <summary>
        /// Marks back-order lines as ordered, matched by PartNumber and BONumber together. Every
        /// matching line is updated, and zero matches is not an error. A SqlException is swallowed
        /// at either level, so the caller gets no signal that the flag stayed unchanged.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrdered(string ItemCode, string BONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // Ordered = 1 marks the line as ordered.
                        // UpdateInventoryBackOrderLineNOTPOrdered sets it back to 0.
                        string cmdText = "UPDATE InventoryBackOrderLine SET Ordered = 1 where PartNumber = @ItemCode AND BONumber = @BONumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                        // The number of affected rows is not checked, so updating no line looks
                        // the same to the caller as updating several.
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// The same as UpdateInventoryBackOrderLinePOrdered, except that lines are matched on
        /// AliasItemcode. A line whose code appears only in PartNumber is not touched by this call.
        /// </summary>
        public static void UpdateInventoryBackOrderLinePOrderedAlias(string ItemCode, string BONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // The ItemCode argument is compared with AliasItemcode here, not with
                        // PartNumber.
                        string cmdText = "UPDATE InventoryBackOrderLine SET Ordered = 1 where AliasItemcode = @ItemCode AND BONumber = @BONumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// Clears the ordered flag matched by PartNumber. Failures are swallowed exactly as in the
        /// setter, so a failed reset leaves Ordered at 1 without notice.
        /// </summary>
        public static void UpdateInventoryBackOrderLineNOTPOrdered(string ItemCode, string BONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // Reverses UpdateInventoryBackOrderLinePOrdered for the same part and
                        // back-order match.
                        string cmdText = "UPDATE InventoryBackOrderLine SET Ordered = 0 where PartNumber = @ItemCode AND BONumber = @BONumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// Clears Ordered on lines matched by AliasItemcode. It pairs with
        /// UpdateInventoryBackOrderLinePOrderedAlias in the same way that the PartNumber variants
        /// pair with each other.
        /// </summary>
        public static void UpdateInventoryBackOrderLineNOTPOrderedAlias(string ItemCode, string BONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // Using this with a PartNumber value instead of an alias code matches no
                        // rows and completes without error.
                        string cmdText = "UPDATE InventoryBackOrderLine SET Ordered = 0 where AliasItemcode = @ItemCode AND BONumber = @BONumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// Closes a back order at header level in InventoryBackOrder. It does not change the
        /// Ordered flags of its lines. Unlike the line updates above, a SqlException is rethrown to
        /// the caller.
        /// </summary>
        public static void UpdateInventoryBackOrderClosed(string BONumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // ClosedDate is reset to now on every call, including for a back order
                        // that is already closed.
                        string cmdText = "UPDATE InventoryBackOrder SET Closed = 1 , ClosedDate = GETDATE() where BONumber = @BONumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        // An unknown BONumber updates zero rows and returns normally.
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");

                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
                    }
                }
                catch (SqlException ex)
                {
                    // The inner and outer catches both rethrow, so the caller receives the
                    // SqlException unchanged.
                    throw;
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
        }











        /// <summary>
        /// Sets BOQty and BONumber on the OrderLine rows for a part within one purchase order. The
        /// outer SqlConnection is created but never opened, so only one server connection is made.
        /// Every OrderLine row matching both PartNumber and OrderNumber gets the same values.
        /// </summary>
        public static void UpdateOrderLineQtyNULL(string ItemCode, string BONumber, string OrderNumber, double BOQty)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        // The update runs on this inner connection.
                        using (var sqlConnection2 = new SqlConnection(connectionString))
                        {
                            sqlConnection2.Open();
                            // BOQty is replaced outright, not added to. UpdateOrderLineQty is the
                            // accumulating variant. BONumber is overwritten with the latest back
                            // order on every matching order line.
                            string cmdText = "UPDATE OrderLine SET BOQty = @BOQty, BONumber = @BONumber  where PartNumber = @ItemCode AND OrderNumber = @OrderNumber";
                            var cmd = new SqlCommand(cmdText, sqlConnection2)
                            {
                                CommandType = System.Data.CommandType.Text
                            };
                            // BOQty is a double, so AddWithValue sends it as Float.
                            cmd.Parameters.AddWithValue("@BOQty", BOQty);
                            cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                            cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                            // A SqlException from Open or from this update passes through both
                            // catches by rethrow, so the caller sees it.
                            cmd.ExecuteNonQuery();
                            sqlConnection2.Close();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    throw;
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The alias form of UpdateOrderLineQtyNULL: it replaces BOQty and BONumber on the
        /// OrderLine rows whose AliasItemcode equals ItemCode within the given order, and it
        /// rethrows failures in the same way.
        /// </summary>
        public static void UpdateOrderLineQtyNULLAlias(string ItemCode, string BONumber, string OrderNumber, double BOQty)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        using (var sqlConnection2 = new SqlConnection(connectionString))
                        {
                            // Only the inner connection is opened. The outer one is disposed
                            // without ever connecting.
                            sqlConnection2.Open();
                            // This replaces BOQty outright, matched on AliasItemcode.
                            string cmdText = "UPDATE OrderLine SET BOQty = @BOQty, BONumber = @BONumber  where AliasItemcode = @ItemCode AND OrderNumber = @OrderNumber";
                            var cmd = new SqlCommand(cmdText, sqlConnection2)
                            {
                                CommandType = System.Data.CommandType.Text
                            };
                            cmd.Parameters.AddWithValue("@BOQty", BOQty);
                            cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                            cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
                            cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                            cmd.ExecuteNonQuery();
                            sqlConnection2.Close();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    throw;
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
        }





        /// <summary>
        /// Records one OrderLineBO row that links a back order to a purchase order, using the alias
        /// code as the item. A SqlException is swallowed, so a failed insert leaves no row and the
        /// caller is not told.
        /// </summary>
        public static void InsertPOrderLineBOAlias(string OrderNumber, string AliasItemCode, double BOQty, string BONumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The alias code goes into the same column that InsertPOrderLineBO fills with
                    // the part number.
                    string cmdText = "INSERT INTO OrderLineBO VALUES (@OrderNumber,@AliasItemCode,@BOQty,@BONumber,0,0)";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    cmd.Parameters.AddWithValue("@AliasItemCode", AliasItemCode ?? "");
                    cmd.Parameters.AddWithValue("@BOQty", BOQty);
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    cmd.ExecuteNonQuery();
                    // Repeating a call adds a second row for the same pair, unless a table
                    // constraint rejects it; such a rejection is swallowed by the catch.
                    sqlConnection.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }

        /// <summary>
        /// Removes all OrderLineBO links for a back order. Zero matching rows is not an error, and
        /// a SqlException is rethrown.
        /// </summary>
        public static void DeletePOrderLineBO(string BONumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // Removes every OrderLineBO row for the back order, across all purchase
                    // orders.
                    string cmdText = "DELETE FROM OrderLineBO WHERE BONumber = @BONumber";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    cmd.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reports whether the OrderLineBO row for this back order and purchase order has
        /// PONotified set. A SqlException also yields false, so false can mean not notified, no
        /// link row, or a failed query. UpdatePOrderLineBOPONotified is the method that sets this
        /// flag.
        /// </summary>
        public static bool IsPOrderLineBOPONotified(string BONumber, string OrderNumber)
        {
            bool PONotified = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // Both BONumber and OrderNumber must match, so a link row inserted under a
                    // different order number is not seen.
                    string cmdText = "SELECT PONotified FROM OrderLineBO WHERE BONumber = @BONumber AND OrderNumber = @OrderNumber";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // GetBoolean throws on a NULL column. Only SqlException is caught, so that
                        // exception reaches the caller. With several matching rows, the last one
                        // read decides the result. No row gives false.
                        PONotified = reader.GetBoolean(0);
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            // After a swallowed SqlException this returns the value read so far, which is false if
            // no row had been read yet.
            return PONotified;
        }

        /// <summary>
        /// Reports the GRVNotified flag for a back order and purchase order pair. As with the PO
        /// check, false also covers a missing row and a swallowed SqlException.
        /// UpdatePOrderLineBOGRVNotified sets this flag.
        /// </summary>
        public static bool IsPOrderLineBOGRVNotified(string BONumber, string OrderNumber)
        {
            bool GRVNotified = false;

            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // The filter is the same as in IsPOrderLineBOPONotified; only the column read
                    // differs.
                    string cmdText = "SELECT GRVNotified FROM OrderLineBO WHERE BONumber = @BONumber AND OrderNumber = @OrderNumber";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // The same reading rules as IsPOrderLineBOPONotified apply: NULL throws,
                        // the last row wins, and no row gives false.
                        GRVNotified = reader.GetBoolean(0);
                    }
                }
            }
            catch (SqlException ex)
            {
            }

            return GRVNotified;
        }

        /// <summary>
        /// Sets PONotified to 1 for a back order and purchase order pair. If no link row exists,
        /// nothing changes and IsPOrderLineBOPONotified keeps returning false. A SqlException is
        /// swallowed at either level.
        /// </summary>
        public static void UpdatePOrderLineBOPONotified(string BONumber, string OrderNumber)
        {
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        // Sets the flag on every OrderLineBO row with this back order and purchase
                        // order pair.
                        string cmdText = "UPDATE OrderLineBO Set PONotified = 1 where BONumber = @BONumber AND OrderNumber = @OrderNumber";
                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                        cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                        // Once this succeeds, IsPOrderLineBOPONotified for the same pair returns
                        // true, because every matching row now holds 1.
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// Sets GRVNotified to 1 for the pair. After success, IsPOrderLineBOGRVNotified returns
        /// true for it, and a missing link row leaves the result false.
        /// </summary>
        public static void UpdatePOrderLineBOGRVNotified(string BONumber, string OrderNumber)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            try
            {
                using (var sqlConnection = new SqlConnection(connectionString))
                {
                    sqlConnection.Open();
                    // This method has a single try, unlike its PONotified counterpart, but a
                    // SqlException is swallowed the same way.
                    string cmdText = "UPDATE OrderLineBO Set GRVNotified = 1 where BONumber = @BONumber AND OrderNumber = @OrderNumber";
                    var cmd = new SqlCommand(cmdText, sqlConnection)
                    {
                        CommandType = System.Data.CommandType.Text
                    };
                    cmd.Parameters.AddWithValue("@BONumber", BONumber ?? "");
                    cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                    // The affected row count is ignored, so updating nothing and updating one row
                    // look the same to the caller.
                    cmd.ExecuteNonQuery();
                    sqlConnection.Close();
                }
            }
            catch (SqlException ex)
            {
            }
        }



        /// <summary>
        /// Clears Type and Notes on one OrderHeader row. Because Type becomes '', SupplierPONumber
        /// stops returning this order for its supplier and stock list. An unknown OrderNumber
        /// updates nothing, and SqlExceptions are swallowed.
        /// </summary>
        public static void UpdateOrderHeaderTypeNONE(string OrderNumber, string Notes)
        {
            // A null Notes argument throws NullReferenceException here, before any database work,
            // and it is not caught.
            Notes = Notes.Replace("'", "''");
            try
            {
                ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                try
                {
                    using (var sqlConnection = new SqlConnection(connectionString))
                    {
                        sqlConnection.Open();
                        string cmdText = "";


                        // Type and Notes are both reset to empty strings for the order, whatever
                        // Notes argument is passed.
                        cmdText = "UPDATE OrderHeader SET [Type] = '', Notes = '' where OrderNumber = @OrderNumber";

                        var cmd = new SqlCommand(cmdText, sqlConnection)
                        {
                            CommandType = System.Data.CommandType.Text
                        };
                        // OrderNumber is the only parameter the statement uses.
                        cmd.Parameters.AddWithValue("@OrderNumber", OrderNumber ?? "");
                        cmd.ExecuteNonQuery();
                        sqlConnection.Close();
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
        /// Marks a back order as cancelled, records who cancelled it, and then closes it through
        /// CloseBO. The back order is matched by BONumber alone, and an unknown number updates zero
        /// rows in both statements without error.
        /// </summary>
        public static bool CancelBO(string BONumber, string CancelledBy)
        {
            bool success = false;
            try
            {
                // MelvinixDataContext takes its connection from its own configuration, not from the
                // connection string read in the ADO.NET methods above.
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // LINQ to SQL's ExecuteCommand turns {0} and {1} into SQL parameters, so the
                    // values are not spliced into the text. The Cancelled flag is written first,
                    // then CloseBO sets Closed in a separate context and command. The two writes
                    // are not in one transaction.
                    db.ExecuteCommand("UPDATE InventoryBackOrder SET Cancelled = 1, CancelledBy = {0} WHERE BONumber = {1}", CancelledBy ?? "", BONumber ?? "");
                    // Closing always follows cancelling. A cancelled back order therefore also
                    // gets Closed = 1 and a ClosedDate, unless CloseBO throws.
                    CloseBO(BONumber);
                }
                // This is reached only after both the cancel and the close statements have
                // completed.
                success = true;
            }
            catch (Exception ex)
            {
                // Unlike many of the ADO.NET methods in this class, failures are rethrown to the caller.
                // In practice the method returns true or throws, never false.
                throw;
            }

            // Since the catch rethrows, the only value that can reach this return is true.
            return success;
        }

        /// <summary>
        /// Closes a back order through a LINQ to SQL data context, with ClosedDate taken from the
        /// server clock by GETDATE(). Calling it again on a closed back order moves ClosedDate
        /// forward to the new time.
        /// </summary>
        public static bool CloseBO(string BONumber)
        {
            bool success = false;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Sets the same columns as UpdateInventoryBackOrderClosed, but through the
                    // data context; exceptions propagate in both.
                    db.ExecuteCommand("UPDATE InventoryBackOrder SET Closed = 1, ClosedDate = GETDATE()  WHERE BONumber = {0}", BONumber ?? "");
                }
                // success is set only after ExecuteCommand returns without throwing.
                success = true;
            }
            catch (Exception ex)
            {
                // A failure propagates to the caller, so this returns true or throws.
                throw;
            }

            // Because the catch rethrows, this returns only true; a failure reaches the caller as
            // the exception.
            return success;
        }


    }

}
