/*
 * Runs the inventory data layer and its stock, alias, serial, supplier, merge and barcode helpers
 * against a SQL Server database. Each test makes its own items with Item, using random codes from
 * U so that tests and runs don't share rows. It then calls the methods under test and reads the
 * tables back through Sql and Num. The class joins the [Collection("db")] group, so xUnit runs it
 * one test at a time alongside the other database classes. Some tests set static AppSession values
 * such as ThisPeriod or TaxTypes, and these persist into later tests.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The inventory ADO.NET part's jobs (InventoryDL and the stock helpers) against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class InventoryDLTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with AppSession.UserName
        /// set to "tester".
        /// </summary>
        public InventoryDLTests() { AppSession.UserName = "tester"; }

        /// <summary>
        /// Returns the prefix followed by eight upper-case hex digits of a new GUID, for example
        /// "P" and then eight characters, giving a fresh code on each call.
        /// </summary>
        static string U(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        static object Sql(string sql, params object[] nameValues)
        {
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                c.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Converts the scalar to double, so COUNT(*) integers and numeric columns compare against
        /// the double literals in the asserts.
        /// </summary>
        static double Num(string sql, params object[] nv) => Convert.ToDouble(Sql(sql, nv));

        // A stock item as the item screen writes it, with the columns the jobs read.
        static string Item(string group = "G", string brand = "B", double cost = 10, double sell = 20)
        {
            // The barcode is set to the part number itself, so lookups by barcode find the item by
            // its code. Cost goes into both LastReceivedCost and StandardCost, the brand into
            // InventoryCategory, and every quantity starts at 0.
            string p = U("P");
            Sql("INSERT INTO Inventory (PartNumber, Description, InventoryGroup, InventoryType, InventoryCategory, Barcode, OnHandQty, ConsOHQty, OnOrderQty, " +
                "LastReceivedCost, StandardCost, UnitPrice, NonStockItem, Serialised, SpecialPriceFromDate, SpecialPriceToDate, DateFromWeb, DateFromInv) " +
                "VALUES (@p, 'Test item', @g, 'T', @b, @p, 0, 0, 0, @c, @c, @s, 0, 0, GETDATE(), GETDATE(), GETDATE(), GETDATE())",
                "@p", p, "@g", group, "@b", brand, "@c", cost, "@s", sell);
            return p;
        }

        [Fact]
        public void StockPosting_WarehouseChangeRollsUpToTheItem()
        {
            string p = Item();
            // The padded " W1 " and the plain "W1" reach the same line, which reads back as 5. On
            // hand rolls up to 5 + 3 = 8, with the 2 on consignment kept apart.
            InventoryDL.AddItemToWarehouse(p, " W1 ", 5, 2, 10, "A1", "receipt");
            InventoryDL.AddItemToWarehouse(p, "W2", 3, 0, 10, "", "receipt");
            Assert.Equal(5, InventoryDL.GetInventoryWHOHQty(p, "W1"));
            Assert.Equal(8, InventoryDL.GetInventoryOHQty(p));
            Assert.Equal(2, InventoryDL.GetInventoryOHQtyCons(p));

            // Taking 2 off W1 leaves 3, and the roll-up then sets the item to 3 + 3 = 6. Taking 1
            // consignment off W1 leaves 1.
            Assert.True(InventoryDL.UpdateInventoryWarehouseQtyOH(p, 2, "W1", "-", "sale"));
            Assert.True(InventoryDL.UpdateInventoryQtyFromWarehouse(p, "sale"));
            Assert.Equal(6, InventoryDL.GetInventoryOHQty(p));
            Assert.True(InventoryDL.UpdateInventoryWarehouseQtyOHCons(p, 1, "W1", "-", "sale"));
            Assert.Equal(1, InventoryDL.GetInventoryWHOHQtyCons(p, "W1"));
            // The operator "*" throws ArgumentException. A warehouse with no line makes the update
            // return false rather than create a line.
            Assert.Throws<ArgumentException>(() => InventoryDL.UpdateInventoryWarehouseQtyOHCons(p, 1, "W1", "*", "sale"));
            Assert.False(InventoryDL.UpdateInventoryWarehouseQtyOH(p, 1, "NOWH", "+", "sale"));
        }

        [Fact]
        public void StockTakeCount_SetsTheLineAbsolutely()
        {
            string p = Item();
            InventoryDL.AddItemToWarehouse(p, "W1", 7, 0, 10, "", "receipt");
            // Both setters overwrite the line instead of adding to it, so 7 becomes 4 and then 9.
            // The consignment version sets 3 the same way.
            InventoryDL.UpdateInventoryWarehouseQtyOHSETA(p, 4, "W1", "count");
            Assert.Equal(4, InventoryDL.GetInventoryWHOHQty(p, "W1"));
            Assert.True(InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(p, 9, "W1"));
            Assert.Equal(9, InventoryDL.GetInventoryWHOHQty(p, "W1"));
            InventoryDL.UpdateInventoryWarehouseQtyOHSETACons(p, 3, "W1", "count");
            Assert.Equal(3, InventoryDL.GetInventoryWHOHQtyCons(p, "W1"));
        }

        [Fact]
        public void StockMovement_IsLoggedWithItsDifference()
        {
            string p = Item();
            // The adjustment from 7 to 4 is logged as 4 - 7 = -3, so the stored quantity is the
            // difference. Its TransactionNumber reads "NA".
            InventoryDL.InsertInventoryTransaction("W1", p, 3, "ADJ", "found");
            InventoryDL.InsertStockAdjustment("W1", p, 7, 4, "ADJ", "", "broken");
            Assert.Equal(2, Num("SELECT COUNT(*) FROM InventoryTransaction WHERE PartNumber = @p", "@p", p));
            Assert.Equal(-3, Num("SELECT Quantity FROM InventoryTransaction WHERE PartNumber = @p AND Reason = 'broken'", "@p", p));
            Assert.Equal("NA", Sql("SELECT TransactionNumber FROM InventoryTransaction WHERE PartNumber = @p AND Reason = 'broken'", "@p", p));
        }

        [Fact]
        public void OnOrder_IsRecalculatedFromOpenOrderLines()
        {
            string p = Item(), o1 = U("PO"), o2 = U("PO");
            // Only the first order is open. The second is Cancelled, so its 50 is ignored. The
            // open line ordered 10 and received 4, which leaves 10 - 4 = 6 on order for both the
            // item and its W1 line.
            Sql("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, EDDate, Closed, Cancelled) VALUES (@o, 'S1', GETDATE(), GETDATE(), 0, 0)", "@o", o1);
            Sql("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, EDDate, Closed, Cancelled) VALUES (@o, 'S1', GETDATE(), GETDATE(), 0, 1)", "@o", o2);
            Sql("INSERT INTO OrderLine (OrderNumber, PartNumber, Quantity, GRVQty, Warehouse) VALUES (@o, @p, 10, 4, 'W1')", "@o", o1, "@p", p);
            Sql("INSERT INTO OrderLine (OrderNumber, PartNumber, Quantity, GRVQty, Warehouse) VALUES (@o, @p, 50, 0, 'W1')", "@o", o2, "@p", p);
            InventoryDL.RecalcOnOrder(p);
            Assert.Equal(6, Num("SELECT OnOrderQty FROM Inventory WHERE PartNumber = @p", "@p", p));
            Assert.Equal(6, Num("SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = @p AND WareHouse = 'W1'", "@p", p));
            // Adding 2 to W1 and rolling it up gives 6 + 2 = 8 on the item.
            InventoryDL.UpdateInventoryWarehouseOOQty(p, 2, "W1", "+");
            InventoryDL.UpdateInventoryOOQtyFromWarehouse(p);
            Assert.Equal(8, Num("SELECT OnOrderQty FROM Inventory WHERE PartNumber = @p", "@p", p));
        }

        [Fact]
        public void WarehouseLine_IsEnsuredOnce()
        {
            string p = Item();
            Assert.False(InventoryDL.IsItemInInvWH(p, "W9"));
            // The second call finds the existing line and adds nothing, so one row remains. The
            // warehouse reads back padded, hence the Trim.
            InventoryDL.EnsureInventoryWarehouse(p, "W9", null);
            InventoryDL.EnsureInventoryWarehouse(p, "W9", null);
            Assert.True(InventoryDL.IsItemInInvWH(p, "W9"));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM InventoryWarehouse WHERE PartNumber = @p", "@p", p));
            Assert.Equal("W9", InventoryDL.GetItemWarehouse(p).Trim());
        }

        [Fact]
        public void ShortStock_WarnsOncePerItemAndWarehouse()
        {
            string p = Item();
            InventoryDL.AddItemToWarehouse(p, "W1", 2, 0, 10, "", "receipt");
            // Two lines need 3 and 5 of the item in W1, which holds 2. The warned set records the
            // pair after the first warning, so only one warning comes back, quoting the 2 in
            // stock. A need equal to the stock gives none.
            var warned = new HashSet<string>();
            var lines = new[] { Tuple.Create(p, "W1", 3.0), Tuple.Create(p, "W1", 5.0) };
            var w = InventoryDL.ItemShortWarnings(lines, warned);
            Assert.Single(w);
            Assert.Contains("shows 2 in stock in W1", w[0].Value);
            Assert.Empty(InventoryDL.ItemShortWarnings(new[] { Tuple.Create(p, "W1", 2.0) }, new HashSet<string>()));
        }

        [Fact]
        public void Pricing_ReadsAndWritesPricesAndCosts()
        {
            string p = Item(cost: 10, sell: 20);
            // Cost 10 and price 20 come from Item, and the selling and last-received updates then
            // replace them. RoundSell takes 197.3 up to 199. PriceVsCostWarning warns for 500
            // against 10 but not for 50 against 10.
            Assert.Equal(10, InventoryDL.GetInventoryStandardCost(p));
            InventoryDL.UpdateInventorySelling(p, 25);
            Assert.Equal(25, InventoryDL.GetInventoryCurrentUnitPrice(p));
            InventoryDL.UpdateInventorySCLastRC(p, 12);
            Assert.Equal(12, Num("SELECT LastReceivedCost FROM Inventory WHERE PartNumber = @p", "@p", p));
            Assert.Equal(199, InventoryDL.RoundSell(197.3));
            Assert.NotNull(InventoryDL.PriceVsCostWarning(500, 10));
            Assert.Null(InventoryDL.PriceVsCostWarning(50, 10));
        }

        [Fact]
        public void Attributes_AreUpdatedAndReadBack()
        {
            string p = Item();
            InventoryDL.UpdateInventoryGroup(p, "NEWG");
            InventoryDL.UpdateInventoryType(p, "NEWT");
            InventoryDL.UpdateInventoryBrand(p, "NEWB");
            Assert.Equal("NEWG", InventoryDL.GetInventoryItemGroup(p));
            Assert.Equal("NEWT", InventoryDL.GetInventoryItemType(p));
            // The brand update lands in InventoryCategory, the same column that Item fills from
            // its brand argument.
            Assert.Equal("NEWB", Sql("SELECT InventoryCategory FROM Inventory WHERE PartNumber = @p", "@p", p));
            Assert.False(InventoryDL.GetInventoryNonStock(p));
            // Setting the barcode replaces the part number that Item stored there, and both the
            // in-use check and the getter see the new value.
            InventoryDL.UpdateInventoryBarcodeString(p, "6001234567890");
            Assert.True(InventoryDL.IsBarcodeInInv("6001234567890"));
            Assert.Equal("6001234567890", InventoryDL.GetItemBarcode(p));
        }

        [Fact]
        public void CodeLinks_AreInsertedAndDeleted()
        {
            string t = U("T"), g = U("G");
            // GT links a type to a group, and TB links a type to a brand. DeleteCodeLinksTB takes
            // the brand value and DeleteCodeLinksGTTypes takes the type, and each clears its own
            // table for this test's values.
            InventoryDL.InsertCodeLinksGT(t, g);
            InventoryDL.InsertCodeLinksTB(t, g);
            Assert.Equal(1, Num("SELECT COUNT(*) FROM CodeLinksGT WHERE InventoryType = @t AND InventoryGroup = @g", "@t", t, "@g", g));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM CodeLinksTB WHERE InventoryType = @t AND InventoryBrand = @g", "@t", t, "@g", g));
            InventoryDL.DeleteCodeLinksTB(g);
            Assert.Equal(0, Num("SELECT COUNT(*) FROM CodeLinksTB WHERE InventoryType = @t", "@t", t));
            InventoryDL.DeleteCodeLinksGTTypes(t);
            Assert.Equal(0, Num("SELECT COUNT(*) FROM CodeLinksGT WHERE InventoryType = @t", "@t", t));
        }

        [Fact]
        public void SafeDelete_RefusesAnItemOnADocument()
        {
            string used = Item(), free = Item();
            // An invoice line that names the item blocks deletion. UpdateInventoryDeleted only
            // sets the Deleted flag, and the row stays until DeleteFromInventory removes it.
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity) VALUES ('INV1', @p, 1)", "@p", used);
            Assert.False(InventoryDL.CanDeleteInventory(used));
            Assert.True(InventoryDL.CanDeleteInventory(free));
            InventoryDL.UpdateInventoryDeleted(free, free, 1);
            Assert.True(Convert.ToBoolean(Sql("SELECT Deleted FROM Inventory WHERE PartNumber = @p", "@p", free)));
            // With a warehouse line holding 1, CanDeleteInventoryWH is false, and
            // DeleteFromInventoryPB with "OTHER" leaves the item in place. Once the item row is
            // gone, the check turns true and the warehouse line can be deleted.
            InventoryDL.AddItemToWarehouse(free, "W1", 1, 0, 10, "", "receipt");
            Assert.False(InventoryDL.CanDeleteInventoryWH(free));
            InventoryDL.DeleteFromInventoryPB(free, "OTHER");
            Assert.Equal(1, Num("SELECT COUNT(*) FROM Inventory WHERE PartNumber = @p", "@p", free));
            InventoryDL.DeleteFromInventory(free);
            Assert.Equal(0, Num("SELECT COUNT(*) FROM Inventory WHERE PartNumber = @p", "@p", free));
            Assert.True(InventoryDL.CanDeleteInventoryWH(free));
            InventoryDL.DeleteFromInventoryWH(free);
            Assert.Equal(0, Num("SELECT COUNT(*) FROM InventoryWarehouse WHERE PartNumber = @p", "@p", free));
        }

        [Fact]
        public void AliasMerge_RepointsDocumentLinesToTheMasterCode()
        {
            string master = Item(), dup = Item();
            // Folds the duplicate into the master. The alternate number is stored against the
            // master and the duplicate's invoice line is repointed. UpdateInventoryWHMBB adds the
            // 3 to the master's W1 line, giving 2 + 3 = 5.
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity) VALUES ('INV2', @p, 1)", "@p", dup);
            InventoryDL.InsertAltNumbers(master, "ALT" + dup, dup);
            InventoryDL.UpdateInvoiceLine(master, dup);
            InventoryDL.AddItemToWarehouse(master, "W1", 2, 0, 10, "", "receipt");
            InventoryDL.UpdateInventoryWHMBB(master, "W1", 3, 1, 0);
            Assert.Equal(5, InventoryDL.GetInventoryWHOHQty(master, "W1"));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM InvoiceLine WHERE PartNumber = @p", "@p", master));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM InventoryAltNumbers WHERE PartNumber = @p", "@p", master));
        }

        [Fact]
        public void SerialRegister_TracksStockThroughSale()
        {
            string p = Item(), s1 = U("S"), s2 = U("S");
            // Two serials are received into stock. Marking one as invoiced drops it from the
            // in-stock list and leaves only the other, whose warehouse then moves to W2; the
            // transaction log gets one line for the sold serial.
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s1, "", 100);
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s2, "", 100);
            Assert.Equal(2, InventoryDL.GetSerialNumbersInStock(p).Count);
            Assert.True(InventoryDL.IsSerialItem(s1));
            Assert.Equal(p, InventoryDL.GetItemPartNumberFromInvSerials(s1));
            Assert.True(InventoryDL.UpdateInvSerialNumObjectType("INV9", InventoryDL.ObjectType.INVOICE, p, s1));
            Assert.Equal(new[] { s2 }, InventoryDL.GetSerialNumbersInStock(p));
            InventoryDL.UpdateInvSerialNumWH(s2, "W2");
            Assert.Equal("W2", InventoryDL.GetInventorySerialNumberWarehouse(p, s2, 0));
            InventoryDL.SerialTransactionInsert("W1", s1, "INVOICE", p, "INV9", "tester");
            Assert.Equal(1, Num("SELECT COUNT(*) FROM SerialTransaction WHERE SerialNumber = @s", "@s", s1));
        }

        [Fact]
        public void SerialCounts_WarnWhenStockAndSerialsDiffer()
        {
            string p = Item();
            // The item is serialised and holds 2 on hand but has only one serial, and
            // GetExpectedQtyFAInteg returns 1. Checking a line with that mismatch gives at least
            // one warning.
            Sql("UPDATE Inventory SET Serialised = 1 WHERE PartNumber = @p", "@p", p);
            InventoryDL.AddItemToWarehouse(p, "W1", 2, 0, 10, "", "receipt");
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", U("S"), "", 100);
            Assert.Equal(1, InventoryDL.GetExpectedQtyFAInteg(p));
            var warnings = InventoryDL.SerialCountWarnings(new[] { Tuple.Create(p, "W1", 0.0, true) }, new HashSet<string>());
            Assert.NotEmpty(warnings);
        }
        [Fact]
        public void OlderJobs_CommissionSpecialClearanceAndLeadTime()
        {
            string p = Item(), sup = U("S");
            // Commission comes back as stored. The special price and its date range are written
            // separately and read back, and Clearance is set with 1.
            Sql("UPDATE Inventory SET CommissionPerc = 7.5, PayComm = 1 WHERE PartNumber = @p", "@p", p);
            Assert.Equal(7.5, InventoryDL.GetInventoryCommissionPerc(p));
            InventoryDL.UpdateInventorySpecialPrice(p, 15);
            InventoryDL.UpdateInventorySpecialPriceDates(p, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31));
            Assert.Equal(15, InventoryDL.GetInventoryCurrentSpecialPrice(p));
            Assert.Equal(new DateTime(2026, 1, 31), Convert.ToDateTime(Sql("SELECT SpecialPriceToDate FROM Inventory WHERE PartNumber = @p", "@p", p)).Date);
            InventoryDL.UpdateInventoryClearance(p, 1);
            Assert.True(Convert.ToBoolean(Sql("SELECT Clearance FROM Inventory WHERE PartNumber = @p", "@p", p)));
            // A supplier with LeadTime 21 returns 21, and an unknown supplier falls back to 14.
            // Scanning the part number returns it, because Item stored it as the barcode.
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName, LeadTime) VALUES (@s, 'Sup', 21)", "@s", sup);
            Assert.Equal(21, InventoryDL.GetSupplierLeadTime(sup));
            Assert.Equal(14, InventoryDL.GetSupplierLeadTime(U("NONE")));
            Assert.Equal(p, InventoryDL.GetItemBarcodeScan(p));
        }

        [Fact]
        public void Aliases_SaleMovesAliasAndWarehouseAndRollsUpToTheItem()
        {
            string p = Item(), a = p + "-RED-M";
            // The alias warehouse line starts at 5 and selling 2 leaves 3. The recalculation then
            // carries that 3 to the alias row and to the item's on-hand.
            Sql("UPDATE Inventory SET LotSize = 1 WHERE PartNumber = @p", "@p", p);
            Sql("INSERT INTO InventoryAlias (Itemcode, Colour, Size, Alias, AliasBarcode, OnHandQty, ConsOnHandQty, LastReceivedDate, LastSellingDate) " +
                "VALUES (@p, 'RED', 'M', @a, '', 0, 0, GETDATE(), GETDATE())", "@p", p, "@a", a);
            Sql("INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) VALUES (@a, 5, 0, 'W1')", "@a", a);
            Assert.True(InventoryAliasDL.UpdateAliasOHOut(a, 2, "W1"));
            InventoryAliasDL.RecalcItemFromAliases(p, "sale");
            Assert.Equal(3, Num("SELECT OnHandQty FROM InventoryAliasWarehouse WHERE Alias = @a", "@a", a));
            Assert.Equal(3, Num("SELECT OnHandQty FROM InventoryAlias WHERE Alias = @a", "@a", a));
            Assert.Equal(3, InventoryDL.GetInventoryOHQty(p));
            int id = Convert.ToInt32(Sql("SELECT ID FROM InventoryAlias WHERE Alias = @a", "@a", a));
            // A barcode is set on the alias by its ID. Setting the same digits again with
            // surrounding spaces returns false, and the code is then found as an alias barcode in
            // use.
            Assert.True(InventoryAliasDL.SetAliasBarcode(id, "2001234567893"));
            Assert.False(InventoryAliasDL.SetAliasBarcode(id, " 2001234567893 "));
            Assert.True(InventoryDL.IsAliasBarcodeInInv("2001234567893"));
        }

        [Fact]
        public void Aliases_SaleMovesAWarehouseRowStoredWithLeadingSpaces()
        {
            string a = Item() + "-BLUE-S";
            // The warehouse is stored as " W2" with a leading space, yet the sales on "W2" still
            // find it: 5 - 2 = 3 on hand and 4 - 1 = 3 on consignment.
            Sql("INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) VALUES (@a, 5, 4, ' W2')", "@a", a);
            Assert.True(InventoryAliasDL.UpdateAliasOHOut(a, 2, "W2"));
            Assert.True(InventoryAliasDL.UpdateAliasConsOHOUT(a, 1, "W2"));
            Assert.Equal(3, Num("SELECT OnHandQty FROM InventoryAliasWarehouse WHERE Alias = @a", "@a", a));
            Assert.Equal(3, Num("SELECT ConsOnHandQty FROM InventoryAliasWarehouse WHERE Alias = @a", "@a", a));
        }

        [Fact]
        public void ItemMerge_MovesStockAndReferencesIntoTheKeptItem()
        {
            string keep = Item(), old = Item();
            InventoryDL.AddItemToWarehouse(keep, "W1", 2, 0, 10, "", "receipt");
            InventoryDL.AddItemToWarehouse(old, "W1", 3, 0, 10, "", "receipt");
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Quantity) VALUES ('INV3', @p, 1)", "@p", old);
            // Merge runs on an open connection inside a transaction that the test commits, and the
            // result's ToString is the failure message if Merged is false. The old item
            // disappears, stock adds up to 2 + 3 = 5, and the invoice line now names the kept
            // item.
            ItemMergeResult r;
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            {
                c.Open();
                using (var tx = c.BeginTransaction()) { r = ItemMerge.Merge(c, tx, keep, old); tx.Commit(); }
            }
            Assert.True(r.Merged, r.ToString());
            Assert.False(ItemMerge.ItemExists(DbConfig.MainConnectionString, old));
            Assert.Equal(5, InventoryDL.GetInventoryOHQty(keep));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM InvoiceLine WHERE PartNumber = @p", "@p", keep));
        }

        [Fact]
        public void Msp_ValuesStockOnHandForAGroupAndBrand()
        {
            string g = U("G"), b = U("B");
            // Cost 4 and 3 on hand give a stock value of 4 × 3 = 12. The unique group and brand
            // pair means no other item adds to that figure.
            string p = Item(g, b, cost: 4);
            Sql("UPDATE Inventory SET OnHandQty = 3 WHERE PartNumber = @p", "@p", p);
            Assert.Equal(12, MSP.GetCurrentSOH(g, b));
        }

        [Fact]
        public void Barcode_NewCodeIsThirteenDigitsWithAnImageThatEncodesIt()
        {
            string p = Item();
            // An 11-digit number yields a 13-character barcode that starts with "00". ZXing
            // decodes the stored PNG, and it must give back the same code.
            CreateBarcodes.CreateNewBarcode("12345678901", p);
            string code = (string)Sql("SELECT Barcode FROM Inventory WHERE PartNumber = @p", "@p", p);
            Assert.Matches("^00[0-9]{11}$", code);
            var png = (byte[])Sql("SELECT BarcodeImage FROM Inventory WHERE PartNumber = @p", "@p", p);
            using (var bmp = new System.Drawing.Bitmap(new System.IO.MemoryStream(png)))
                Assert.Equal(code, new ZXing.BarcodeReader().Decode(bmp)?.Text);
        }

        [Fact]
        public void ProcessLocks_SeedOneRowAndSetItsFlags()
        {
            // The second call adds nothing, so one row remains. The supplier-refresh flag is then
            // set and cleared on that row.
            ProcessLocks.CheckForLockedRecord();
            ProcessLocks.CheckForLockedRecord();
            Assert.Equal(1, Num("SELECT COUNT(*) FROM ProcessingLocks"));
            ProcessLocks.UpdateSupplierRefreshLocked(true, "tester");
            Assert.True(ProcessLocks.IsSupplierRefreshLocked());
            ProcessLocks.UpdateSupplierRefreshLocked(false, "tester");
            Assert.False(ProcessLocks.IsSupplierRefreshLocked());
        }

        [Fact]
        public void Statistics_ForecastAndSpread()
        {
            // Forcast's result is compared to six decimal places. The median of 4, 1, 3, 2 sorts
            // to 1, 2, 3, 4 and averages the middle pair: (2 + 3) / 2 = 2.5. The variance of 2 and
            // 4 has mean 3 and squared deviations 1 and 1, and averaging over both values gives 1.
            Assert.Equal(31, Statistics.Forcast(new double[] { 1, 2, 3 }, new double[] { 2, 3, 4 }), 6);
            Assert.Equal(2.5, new double[] { 4, 1, 3, 2 }.Median());
            Assert.Equal(1, new double[] { 2, 4 }.Variance());
        }
        [Fact]
        public void ItemSuppliers_PreferredSupplierAndCost()
        {
            string p = Item(), s1 = U("S"), s2 = U("S");
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName) VALUES (@s, 'One')", "@s", s1);
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName) VALUES (@s, 'Two')", "@s", s2);
            // The first supplier added becomes preferred. SetPreferred moves the preference and
            // also writes that supplier onto the item.
            InventorySupplierDL.AddSupplier(p, s1);
            InventorySupplierDL.AddSupplier(p, s2);
            Assert.Equal(s1, Sql("SELECT SupplierNumber FROM InventorySupplier WHERE PartNumber = @p AND IsPreferred = 1", "@p", p));
            InventorySupplierDL.SetPreferred(p, s2);
            Assert.Equal(s2, Sql("SELECT Supplier FROM Inventory WHERE PartNumber = @p", "@p", p));
            Sql("UPDATE InventorySupplier SET LastCost = 10, LastCostDate = @d1, ListCost = 12, ListCostDate = @d2 WHERE PartNumber = @p AND SupplierNumber = @s",
                "@p", p, "@s", s2, "@d1", new DateTime(2026, 1, 1), "@d2", new DateTime(2026, 2, 1));
            // With a last cost of 10 and a later-dated list cost of 12, the result is 12. A
            // supplier with no row gives 0.
            Assert.Equal(12, InventorySupplierDL.GetSupplierCost(p, s2));
            Assert.Equal(0, InventorySupplierDL.GetSupplierCost(p, "0"));
        }

        [Fact]
        public void ItemSuppliers_SeededFromReceiptsAndTheItemThenKeptByReceiptsOrdersAndPriceLists()
        {
            string p = Item(), sa = U("S"), sb = U("S"), grv = U("GRV");
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName) VALUES (@s, 'A')", "@s", sa);
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName) VALUES (@s, 'B')", "@s", sb);
            // The item names sb as its supplier while the only receipt comes from sa, so both are
            // listed. sb comes first and is preferred, and sa carries a last cost of 45 / 10 = 4.5
            // from the receipt line.
            Sql("UPDATE Inventory SET Supplier = @s WHERE PartNumber = @p", "@s", sb, "@p", p);
            Sql("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, DeliveryDate) VALUES (@g, @s, @d)", "@g", grv, "@s", sa, "@d", new DateTime(2026, 3, 1));
            Sql("INSERT INTO GRVLine (GRVNumber, PartNumber, Qty, DiscountedTotal) VALUES (@g, @p, 10, 45)", "@g", grv, "@p", p);

            var rows = InventorySupplierDL.GetItemSuppliers(p);
            Assert.Equal(new[] { sb, sa }, rows.Select(r => r.SupplierNumber));
            Assert.Equal(4.5, rows[1].LastCost);
            Assert.True(rows[0].IsPreferred);

            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            {
                c.Open();
                // Both calls share one open connection. After the receipt, sa's cost is 5.5, and
                // the order passed with true makes sa the item's supplier. The price list then
                // sets sb's cost to 7.
                InventorySupplierDL.RecordReceipt(p, sa, 5.5, new DateTime(2026, 4, 1), c);
                InventorySupplierDL.RecordOrder(p, sa, new DateTime(2026, 4, 2), true, c);
            }
            Assert.Equal(5.5, InventorySupplierDL.GetSupplierCost(p, sa));
            Assert.Equal(sa, Sql("SELECT Supplier FROM Inventory WHERE PartNumber = @p", "@p", p));
            InventorySupplierDL.RecordPriceList(p, sb, 7, "B-1", new DateTime(2026, 4, 3));
            Assert.Equal(7, InventorySupplierDL.GetSupplierCost(p, sb));
        }

        [Fact]
        public void StockList_CountSetsStockAndBinLocationsAreRecognised()
        {
            string p = Item(), bin = U("BIN");
            // Sets on hand to 4 outright. The bin is stored with a trailing space and looked up
            // with a leading one, and it still matches; an unknown bin does not.
            StockList.UpdateInventoryQtyOH(p, 4);
            Assert.Equal(4, InventoryDL.GetInventoryOHQty(p));
            Assert.Equal(p, StockList.GetItemBarcode(p));
            Sql("INSERT INTO StocktakeLocations (Location) VALUES (@b)", "@b", bin + " ");
            Assert.True(StockList.IsBarcodeABinLocation(" " + bin));
            Assert.False(StockList.IsBarcodeABinLocation(U("BIN")));
        }

        [Fact]
        public void StockList_DeleteTakesOnlyTheLineAtThatLocation()
        {
            string list = U("SL");
            // Two lines share the barcode and list but differ by location, and deleting at A1 must
            // leave the A2 line.
            Sql("INSERT INTO [StockList] (Barcode, StockList, Location) VALUES ('B1', @l, 'A1'), ('B1', @l, 'A2')", "@l", list);
            StockList.DeleteStockList("B1", list, "A1");
            Assert.Equal("A2", Sql("SELECT Location FROM [StockList] WHERE StockList = @l", "@l", list));
        }

        [Fact]
        public void SerialNumbers_RegisterAndLogThroughTheContext()
        {
            string p = Item(), s = U("S");
            // Goes through the data context instead of the ADO.NET calls. The GRV serial shows up
            // in stock, and its transaction is logged once.
            SerialNumbers.InsertInventorySerialNumber(p, "W1", "PO1", "GRV1", s, "", SerialNumbers.SerObjectType.GRV, false, 50);
            SerialNumbers.InsertSerialTransaction(p, "W1", "GRV1", s, SerialNumbers.SerialTransactionType.GRV);
            Assert.Equal(new[] { s }, InventoryDL.GetSerialNumbersInStock(p));
            Assert.Equal(1, Num("SELECT COUNT(*) FROM SerialTransaction WHERE SerialNumber = @s", "@s", s));
        }
        [Fact]
        public void NewSelling_IsCostTimesMarkUpWithTaxWhenPricesIncludeIt()
        {
            string p = Item(cost: 20);
            // Cost 20 with a 50 percent mark-up gives 30. When retail prices include tax, the 15
            // percent VAT makes 30 × 1.15 = 34.5, which is expected as 35. The test reads the same
            // setting to choose which figure to expect.
            Sql("UPDATE Inventory SET MarkUpPerc = 50, TaxType = 'VAT' WHERE PartNumber = @p", "@p", p);
            AppSession.TaxTypes = new List<TaxType> { new TaxType { TType = "VAT", Percentage = 15 } };
            Assert.Equal(FinancialDLLinq.GetRetailPriceInclusive() ? 35 : 30, InventoryDL.GetInventoryNewSelling(p));
        }

        [Fact]
        public void CodeSpelling_FindsTheSpellingAlreadyInUse()
        {
            // Two items use a group name that contains spaces. Asking in upper case, with hyphens
            // for the spaces, finds the stored spelling and its count of 2. The exact spelling
            // gives null, and a column such as Description throws ArgumentException.
            string g = "Fire Arms " + U("");
            Item(group: g); Item(group: g);
            var found = InventoryDL.SimilarCodeInUse("InventoryGroup", g.ToUpperInvariant().Replace(" ", "-"));
            Assert.Equal(Tuple.Create(g, 2), found);
            Assert.Null(InventoryDL.SimilarCodeInUse("InventoryGroup", g));
            Assert.Throws<ArgumentException>(() => InventoryDL.SimilarCodeInUse("Description", g));
        }

        [Fact]
        public void MinusStock_SummaryNamesTheWarehouseAndItem()
        {
            string p = Item(), wh = U("M");
            // A receipt of -3 puts the item below zero in a fresh warehouse. The summary names
            // that warehouse followed by ": " and lists the part number.
            InventoryDL.AddItemToWarehouse(p, wh, -3, 0, 10, "", "sale");
            Assert.Contains(wh + ": ", InventoryDL.MinusStockSummary());
            Assert.Contains(p, InventoryDL.MinusStockSummary());
        }

        [Fact]
        public void Dispatch_MarksFirearmAndOtherSerialsGone()
        {
            string p = Item(), s1 = U("S"), s2 = U("S");
            // A random register number ties s2 to a firearm. s1 is dispatched as a plain serial
            // and s2 through the register number, after which nothing remains in stock.
            int reg = new Random().Next(100000, 999999);
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s1, "ALT-" + s1, 100);
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s2, "", 100);
            InventoryDL.UpdateInventorySerialNumberFARegID(s2, 0, reg);
            Assert.True(InventoryDL.UpdateNonFirearmSerialDispatch("D1", InventoryDL.ObjectType.DISPATCHED, true, p, s1));
            InventoryDL.UpdateInventorySerialNumberDispatched(DateTime.Now, "DISPATCHED", "D2", reg);
            Assert.Empty(InventoryDL.GetSerialNumbersInStock(p));
            // The alternate serial is reported as its serial on the item, with the GRV in
            // brackets. Passing s1 as the serial to leave out gives null, and so does "NA".
            Assert.Equal(s1 + " on item " + p + " (GRV1)", InventoryDL.AltSerialInUseBy("ALT-" + s1));
            Assert.Null(InventoryDL.AltSerialInUseBy("ALT-" + s1, s1));
            Assert.Null(InventoryDL.AltSerialInUseBy("NA"));
        }

        [Fact]
        public void OlderJobs_WarehouseConsignmentReorderAndSerialCost()
        {
            string p = Item(), s = U("S");
            // Consignment goes straight onto the warehouse line. ROL writes ReOrderPoint, ROQ
            // writes ReOrderQty, and the serial's cost price becomes 80.
            InventoryDL.InventoryWHInsertCons(p, "W1", 4);
            Assert.Equal(4, InventoryDL.GetInventoryWHOHQtyCons(p, "W1"));
            InventoryDL.UpdateInventoryROL(p, 3);
            InventoryDL.UpdateInventoryROQ(p, 12);
            Assert.Equal(3, Num("SELECT ReOrderPoint FROM Inventory WHERE PartNumber = @p", "@p", p));
            Assert.Equal(12, Num("SELECT ReOrderQty FROM Inventory WHERE PartNumber = @p", "@p", p));
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s, "", 100);
            InventoryDL.UpdateInventorySerialNumberCostPrice(p, s, 80, 120, 0);
            Assert.Equal(80, Num("SELECT CostPrice FROM InventorySerialNumber WHERE SerialNumber = @s", "@s", s));
            Assert.True(InventoryDL.IsItemInInvSerialNumbers(p, s));
            Assert.False(InventoryDL.IsItemWholesale(p));
        }

        [Fact]
        public void AliasBarcode_IsThirteenDigitsAndNotInUse()
        {
            string p = Item();
            // The generated code is 13 digits and not yet used by any alias.
            string code = CreateBarcodes.GenerateAliasBarcode(p, "RED", "M");
            Assert.Matches("^[0-9]{13}$", code);
            Assert.False(InventoryDL.IsAliasBarcodeInInv(code));
            // Once a code is taken, the next one keeps the 901 prefix and is another code
            // (ALIAS-RED-M hashes to a positive number, so its first code is fixed).
            string taken = CreateBarcodes.GenerateAliasBarcode("ALIAS", "RED", "M");
            // Storing the first code as this item's Barcode is what makes it taken for the next
            // call.
            Sql("UPDATE Inventory SET Barcode = @b WHERE PartNumber = @p", "@b", taken, "@p", p);
            string next = CreateBarcodes.GenerateAliasBarcode("ALIAS", "RED", "M");
            Assert.Matches("^901[0-9]{10}$", next);
            Assert.NotEqual(taken, next);
        }
        [Fact]
        public void SizeChecks_CompareTheItemWithItsSizes()
        {
            string p = Item(), a = p + "-BLU-L", wh = U("W");
            // The size holds 2 in the warehouse while the item gets 5. With no quantities given,
            // the check reports 5 against 2, and passing 2 as the item's figure makes them agree
            // and gives null.
            Sql("UPDATE Inventory SET LotSize = 1 WHERE PartNumber = @p", "@p", p);
            Sql("INSERT INTO InventoryAlias (Itemcode, Colour, Size, Alias, AliasBarcode, OnHandQty, ConsOnHandQty, LastReceivedDate, LastSellingDate) " +
                "VALUES (@p, 'BLU', 'L', @a, '', 2, 0, GETDATE(), GETDATE())", "@p", p, "@a", a);
            Sql("INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) VALUES (@a, 2, 0, @w)", "@a", a, "@w", wh);
            InventoryDL.AddItemToWarehouse(p, wh, 5, 0, 10, "", "receipt");
            Assert.Equal(p + " in " + wh + ": item would be 5, its sizes hold 2", InventoryAliasDL.ItemAdjustVsSizes(p, wh, null, null));
            Assert.Null(InventoryAliasDL.ItemAdjustVsSizes(p, wh, 2, null));
            // The list of differing items quotes the same pair. A need of 3 against the size's 2
            // gives one warning.
            Assert.Contains(p + " in " + wh + ": item 5, sizes 2", InventoryAliasDL.ItemsWhereSizesDiffer());
            var w = InventoryAliasDL.SizeShortWarnings(new[] { Tuple.Create(a, wh, 3.0) }, new HashSet<string>());
            Assert.Single(w);
            // AliasEverSold turns true once an invoice line names the alias. It is false again
            // when that invoice is the one passed to be left out.
            Assert.False(InventoryAliasDL.AliasEverSold(p, a, ""));
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, AliasItemcode, Quantity) VALUES ('INV7', @p, @a, 1)", "@p", p, "@a", a);
            Assert.True(InventoryAliasDL.AliasEverSold(p, a, ""));
            Assert.False(InventoryAliasDL.AliasEverSold(p, a, "INV7"));
        }

        [Fact]
        public void ItemMerge_PreviewListsTheItemCodeColumnsAndNothingToDoForOneCode()
        {
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            {
                c.Open();
                // Lists item-code columns as Table.Column, with InvoiceLine included and
                // InventoryWarehouse left out. The codes "A1" and " a1 " count as one item, so
                // nothing is merged. A kept code with no item throws InvalidOperationException.
                var cols = ItemMerge.DescribeItemCodeColumns(c, null).ToList();
                Assert.Contains("InvoiceLine.PartNumber", cols);
                Assert.DoesNotContain("InventoryWarehouse.PartNumber", cols);
                Assert.True(ItemMerge.Merge(c, null, "A1", " a1 ").NothingToDo);
                Assert.Throws<InvalidOperationException>(() => ItemMerge.Merge(c, null, U("NOPE"), Item()));
            }
        }

        [Fact]
        public void Msp_ReceiptsAfterADateAndLastSuppliers()
        {
            string g = U("G"), b = U("B"), p = Item(g, b), grv = U("GRV"), po = U("PO");
            // Two receipt lines of 3 × 10 and 2 × 4.5 add up to 30 + 9 = 39 for a cutoff before
            // delivery, and to 0 for a cutoff after it. The last receipt's supplier and the last
            // order's supplier are read separately.
            Sql("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, DeliveryDate) VALUES (@g, 'SUPA', @d)", "@g", grv, "@d", new DateTime(2026, 3, 1));
            Sql("INSERT INTO GRVLine (GRVNumber, PartNumber, Qty, Price) VALUES (@g, @p, 3, 10)", "@g", grv, "@p", p);
            Sql("INSERT INTO GRVLine (GRVNumber, PartNumber, Qty, Price) VALUES (@g, @p, 2, 4.5)", "@g", grv, "@p", p);
            Sql("INSERT INTO OrderHeader (OrderNumber, SupplierNumber, OrderDate, EDDate) VALUES (@o, 'SUPB', GETDATE(), GETDATE())", "@o", po);
            Sql("INSERT INTO OrderLine (OrderNumber, PartNumber, Quantity) VALUES (@o, @p, 1)", "@o", po, "@p", p);
            Assert.Equal(39, MSP.GetSOHGRVAfter(new DateTime(2026, 2, 1), g, b));
            Assert.Equal(0, MSP.GetSOHGRVAfter(new DateTime(2026, 4, 1), g, b));
            Assert.Equal("SUPA", InventoryDL.GetGRVSupplier(p));
            Assert.Equal("SUPB", InventoryDL.GetPOSupplier(p));
        }

        [Fact]
        public void SerialLabel_StoresAnImageOfTheSerial()
        {
            string p = Item(), s = U("S");
            // The label image stored for the serial must decode back to the serial itself.
            InventoryDL.InventorySerialNumberInsert(p, "W1", "PO1", "GRV1", s, "", 100);
            CreateBarcodes.CreateSerialLabel(s);
            var png = (byte[])Sql("SELECT SerialBarcodeImage FROM InventorySerialNumber WHERE SerialNumber = @s", "@s", s);
            using (var bmp = new System.Drawing.Bitmap(new System.IO.MemoryStream(png)))
                Assert.Equal(s, new ZXing.BarcodeReader().Decode(bmp)?.Text);
        }
        [Fact]
        public void PeriodFigures_SalesAndAdjustmentsGoToThePeriodColumn()
        {
            string p = Item();
            InventoryDL.AddItemToWarehouse(p, "W1", 10, 0, 10, "", "receipt");
            // With "+" and period "3", the 2 goes into QtySellThis03 and into QtySellLast. The
            // call with "*" and 9 changes neither column.
            InventoryDL.UpdateInventoryWarehouseQtySell(p, 2, "W1", "+", "3", DbConfig.MainConnectionString);
            InventoryDL.UpdateInventoryWarehouseQtySell(p, 9, "W1", "*", "3", DbConfig.MainConnectionString);
            Assert.Equal(2, Num("SELECT QtySellThis03 FROM InventoryWarehouse WHERE PartNumber = @p", "@p", p));
            Assert.Equal(2, Num("SELECT QtySellLast FROM InventoryWarehouse WHERE PartNumber = @p", "@p", p));
            // With ThisPeriod set to "4", the adjustment writes 2 into QtyAdjustThis04 and 5 into
            // QtyAdjustLast.
            AppSession.ThisPeriod = "4";
            InventoryDL.UpdateInventoryWarehouseQtyAdjust(p, 2, 5);
            Assert.Equal(2, Num("SELECT QtyAdjustThis04 FROM InventoryWarehouse WHERE PartNumber = @p", "@p", p));
            Assert.Equal(5, Num("SELECT QtyAdjustLast FROM InventoryWarehouse WHERE PartNumber = @p", "@p", p));
        }

        [Fact]
        public void FirearmSerial_CapturedWithItsRegisterEntry()
        {
            string p = Item(), s = U("S");
            int reg = new Random().Next(100000, 999999);
            // The firearm serial is stored with its register number and object type GRV. A
            // transfer to W2 is logged once, and deleting by serial and register number removes
            // the serial.
            InventoryDL.InventorySerialNumberInsertFAC(p, "W1", s, 500, "GRV9", "GRV", DateTime.Today, reg, 0, "REG1", 0);
            Assert.Equal("GRV", InventoryDL.GetObjectTypeInvSerialNumbers(p, s, reg));
            InventoryDL.InventorySerialTransferInsert(p, "W2", s);
            Assert.Equal(1, Num("SELECT COUNT(*) FROM InventorySerialTransfer WHERE SerialNumber = @s", "@s", s));
            InventoryDL.DeleteFromInventorySerialNumber(s, reg);
            Assert.False(InventoryDL.IsSerialItem(s));
        }

        [Fact]
        public void StockTake_CountOfTwoItemsIsWritten_ThenAddsUpAndVarianceFollows()
        {
            string p = Item(), q = Item(), period = U("PX");
            // Both lines are written for one period. The two count updates of 3 and 1 add up to 4,
            // and against the 5 given at insert that matches the variance of -1.
            StockList.InsertStockTake(period, p, p, "Test item", 5, 0, 0, "A1", 10f, 10f, DateTime.Today, "W1", "G", "T", "B", 0, 0, 0);
            StockList.InsertStockTake(period, q, q, "Test item", 2, 2, 0, "A1", 10f, 10f, DateTime.Today, "W1", "G", "T", "B", 0, 0, 0);
            Assert.Equal(2, Num("SELECT COUNT(*) FROM StockTake WHERE StockTakePeriod = @s", "@s", period));
            Assert.True(StockList.IsInStockTake(p, "W1", period));
            StockList.UpdateStockTakeQty(p, "W1", period, 3);
            StockList.UpdateStockTakeQty(p, "W1", period, 1);
            StockList.UpdateStockTakeVar(p, "W1", period);
            Assert.Equal(-1, Num("SELECT Variance FROM StockTake WHERE PartNumber = @p", "@p", p));
        }
        [Fact]
        public void StockListFull_BuildEditAndFinalizeAList()
        {
            string p = Item(), list = U("L");
            // The line starts at 6 and the update adds 2, giving 8. The string "17" ends up as
            // SupplierID 17 on the line once it is finalized and ordered.
            StockList.InsertStockListFull(list, p, p, "Test item", 6, 0, 0, "A1", 10f, 10f, DateTime.Today, "W1", "G", "T", "B", 0, "17", 0);
            Assert.True(StockList.IsInStockListFull(p, list, "A1"));
            StockList.UpdateStockListFullQty(p, list, "A1", 2);
            Assert.Equal(8, Num("SELECT ReqHandQty FROM StockListFull WHERE StockList = @l", "@l", list));
            InventoryDL.UpdateStocklistFullFinalized(p, list);
            StockList.UpdateStockListFullPOrdered(p, list);
            Assert.Equal(1, Num("SELECT COUNT(*) FROM StockListFull WHERE StockList = @l AND Finalized = 1 AND POrdered = 1 AND SupplierID = 17", "@l", list));
            StockList.DeleteStockListFULL(p, list);
            Assert.False(StockList.IsInStockListFullPN(p, list));
        }
        [Fact]
        public void OlderLookups_ReadTheItemAndSupplierFields()
        {
            string p = Item(brand: "BR"), sup = U("S");
            // GetInventoryWHOHQtyNoWH returns the 6 received into W1 without a warehouse being
            // named. The supplier counts as international through its IsInternational column.
            Sql("UPDATE Inventory SET MarkUpPerc = 40, NotTally = 1 WHERE PartNumber = @p", "@p", p);
            Assert.Equal("BR", InventoryDL.GetInventoryItemBrand(p));
            Assert.Equal(40, InventoryDL.GetInventoryCurrentMarkup(p));
            Assert.True(InventoryDL.GetInventoryNotTally(p));
            Assert.Equal("Test item", InventoryDL.GetItemDescr(p));
            InventoryDL.AddItemToWarehouse(p, "W1", 6, 0, 10, "", "receipt");
            Assert.Equal(6, InventoryDL.GetInventoryWHOHQtyNoWH(p));
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName, IsInternational) VALUES (@s, 'Intl', 1)", "@s", sup);
            Assert.True(InventoryDL.IsSupplierInternational(sup));
        }
    }
}
