/*
 * Exercises InventoryDLLINQ's inventory calls against a live database that all tests in the "db"
 * collection share. Items are made through the library's own insert (NewItem). Rows the library
 * only reads are written directly by Insert<T>, which first fills NOT NULL strings and unset
 * dates; Grv, Invoice and Warehouse build on it. Item, document and code keys get a random suffix
 * from Unique, so tests can share one database without clearing it. Results are read back through
 * a fresh MelvinixDataContext or raw SQL via TestRows. Tests that touch shared state
 * (InventoryParameters, AppSession.TaxTypes) restore it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The inventory LINQ part's jobs (InventoryDLLINQ), through the library's own calls, against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class InventoryLinqTests
    {
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        /// <summary>
        /// One VAT tax type at 15 percent, handed to the price calls and set into
        /// AppSession.TaxTypes. With it, a retail price of 115 comes to 100 before tax.
        /// </summary>
        static readonly List<TaxType> Vat15 = new List<TaxType> { new TaxType { TType = "VAT", Percentage = 15 } };

        // A new stock item through the library's own create call.
        static string NewItem(string group = "G", string type = "T", string brand = "B", double onHand = 0, double cost = 10, double price = 20, string barcode = null)
        {
            // The barcode defaults to the code plus "BC", so two items made here only collide on
            // barcode when a test passes one in.
            string code = Unique("I");
            Assert.True(InventoryDLLINQ.InsertInventoryLine(new Inventory
            {
                PartNumber = code, Description = "Item " + code, Barcode = barcode ?? code + "BC",
                InventoryGroup = group, InventoryType = type, InventoryCategory = brand,
                OnHandQty = onHand, OnOrderQty = 0, StandardCost = cost, LastReceivedCost = cost, UnitPrice = price, NonStockItem = false,
            }));
            return code;
        }

        // Rows the jobs read but that other programs write: blank the mapped NOT NULL text columns, date unset dates today, then insert.
        static void Insert<T>(params T[] rows) where T : class
        {
            // Reflects over the mapped column properties. A null string on a column that can't be
            // null becomes "", and an unset DateTime becomes today. Without this, the insert would
            // send NULL into NOT NULL columns, or year 1, which SQL Server's datetime range
            // rejects.
            foreach (var row in rows)
                foreach (var p in typeof(T).GetProperties().Where(p => p.GetCustomAttributes(typeof(ColumnAttribute), false).Length > 0))
                    if (p.PropertyType == typeof(string) && p.GetValue(row) == null && p.GetCustomAttributes(typeof(ColumnAttribute), false).Cast<ColumnAttribute>().Any(c => !c.CanBeNull))
                        p.SetValue(row, "");
                    else if (p.PropertyType == typeof(DateTime) && (DateTime)p.GetValue(row) == default(DateTime))
                        p.SetValue(row, DateTime.Today);
            // A new context per call, disposed at once, so nothing cached carries over into the
            // reads that follow.
            using (var dc = new MelvinixDataContext())
            {
                // InsertAllOnSubmit only queues the rows; SubmitChanges writes them together. T is
                // one type per call, so a header and its lines take two calls, as in Grv.
                dc.GetTable<T>().InsertAllOnSubmit(rows);
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Reads through a fresh context so the value is the one the library committed. Single
        /// throws when no item, or more than one, has the code.
        /// </summary>
        static Inventory Item(string code)
        {
            using (var dc = new MelvinixDataContext())
                return dc.Inventories.Single(i => i.PartNumber == code);
        }

        /// <summary>
        /// Loads the item, lets the delegate set fields NewItem has no parameter for, and submits;
        /// change tracking writes only what the delegate changed.
        /// </summary>
        static void Change(string code, Action<Inventory> change)
        {
            using (var dc = new MelvinixDataContext())
            {
                change(dc.Inventories.Single(i => i.PartNumber == code));
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// One receipt header with its delivery date and one line in MAIN. Its quantity and price
        /// feed the weighted-cost and transaction-total tests.
        /// </summary>
        static void Grv(string item, DateTime delivered, double qty, double price)
        {
            string grv = Unique("GRV");
            Insert(new GRVHeader { GRVNumber = grv, DeliveryDate = delivered, IsConsignment = false, DiscountPerc = 0 });
            Insert(new GRVLine { GRVNumber = grv, PartNumber = item, Qty = qty, Price = price, Warehouse = "MAIN" });
        }

        /// <summary>
        /// A closed, uncancelled, non-consignment invoice with one line of the item. ConsQty is 0,
        /// so only Quantity counts as sold.
        /// </summary>
        static void Invoice(string item, DateTime closed, double qty, string warehouse = "MAIN")
        {
            string inv = Unique("INV");
            Insert(new InvoiceHeader { InvoiceNumber = inv, ClosedDate = closed, TransactionClosed = true, Cancelled = false, IsConsignment = false });
            Insert(new InvoiceLine { InvoiceNumber = inv, PartNumber = item, Description = "sold", Quantity = qty, ConsQty = 0, Warehouse = warehouse });
        }

        static void Warehouse(string item, string warehouse, double onHand)
        {
            Insert(new InventoryWarehouse { PartNumber = item, WareHouse = warehouse, OnHandQty = onHand, ConsOHQty = 0, Active = 1 });
        }

        [Fact]
        public void InsertInventoryLine_CreatesTheItem_AndRefusesADuplicateCodeOrBarcode()
        {
            // The barcode starts with "6" plus a random suffix, so it differs from the
            // code-derived default.
            string code = NewItem(barcode: Unique("6"));
            Assert.Equal("Item " + code, Item(code).Description);
            // NewItem never sets TaxType, so "VAT" here comes from the library's insert.
            Assert.Equal("VAT", Item(code).TaxType);
            // The same code, lowercased and with a trailing blank, is refused. Duplicate codes are
            // therefore matched ignoring case and trailing blanks.
            Assert.False(InventoryDLLINQ.InsertInventoryLine(new Inventory { PartNumber = code.ToLower() + " ", Barcode = Unique("X") }));
            Assert.True(InventoryDLLINQ.CheckForInventoryDuplicate(Unique("N"), Item(code).Barcode));
            Assert.False(InventoryDLLINQ.CheckForInventoryDuplicate(Unique("N"), Unique("N")));
            // Blanking LastActionDate with raw SQL, then reading again, checks that the item still
            // loads with a NULL in that column.
            TestRows.Scalar("UPDATE Inventory SET LastActionDate = NULL WHERE PartNumber = @p0", code);
            Assert.Equal("Item " + code, Item(code).Description);
        }

        [Fact]
        public void FindCodeInUse_NamesTheItemWhoseCodeOrBarcodeCollides_ExceptTheItemItself()
        {
            string bc = Unique("BC");
            string code = NewItem(barcode: bc);
            // The padded, lowercased code still matches, so the lookup trims and ignores case. The
            // answer is a phrase naming which field collided and on which item.
            Assert.Equal("the item code of item " + code, InventoryDLLINQ.FindCodeInUse(" " + code.ToLower() + " "));
            Assert.Equal("the barcode of item " + code, InventoryDLLINQ.FindCodeInUse(bc));
            // The second argument is the item being edited; its own code and barcode don't count
            // as in use.
            Assert.Null(InventoryDLLINQ.FindCodeInUse(bc, code));
            // A blank value yields null rather than matching anything.
            Assert.Null(InventoryDLLINQ.FindCodeInUse("  "));
        }

        [Fact]
        public void GetItemCode_FindsTheItemByCodeAndByBarcode_RetryingWithLeadingZeros()
        {
            // Ten characters: "00" followed by 8 digits from 10000000 to 99999999, so stripping
            // the zeros leaves exactly 8 digits that never start with a zero.
            string bc = "00" + new Random().Next(10000000, 99999999);
            string code = NewItem(barcode: bc);
            var byCode = InventoryDLLINQ.GetItemCode(code);
            Assert.True(byCode.ItemFound);
            Assert.Equal(code, byCode.ItemCode);
            // Eight digits find no item directly. The lookup retries with leading zeros, finds the
            // barcode, and reports FromBarcode.
            var padded = InventoryDLLINQ.GetItemCode(bc.TrimStart('0'));
            Assert.True(padded.ItemFound);
            Assert.Equal(code, padded.ItemCode);
            Assert.True(padded.FromBarcode);
            Assert.False(InventoryDLLINQ.GetItemCode(Unique("Z")).ItemFound);
        }

        [Fact]
        public void GetItemPriceAndCosts_TakesTheTaxOutOfTheRetailPriceForANonVatCustomer()
        {
            string code = NewItem(cost: 50.001, price: 115);
            var vatable = InventoryDLLINQ.GetItemPriceAndCosts(code, false, false, 1, 0, Vat15, true, "NA");
            Assert.Equal(115, vatable.UnitPrice, 6);
            Assert.Equal(50.01, vatable.LRCost, 6); // rounded up to whole cents
            Assert.Equal(15m, vatable.TaxPercentage);
            // With the third argument true and the fourth 2, the price loses its tax (115 / 1.15 =
            // 100). IntUnitPrice is that divided by 2, which gives 50.
            var exempt = InventoryDLLINQ.GetItemPriceAndCosts(code, false, true, 2, 0, Vat15, false, "NA");
            Assert.Equal(100, exempt.UnitPrice, 6);
            Assert.Equal(50, exempt.IntUnitPrice, 6);
        }

        [Fact]
        public void GetItemPriceAndCosts_UsesTheWholesalePriceForAWholesaleItem_AndTheSpecialPriceInsideItsWindow()
        {
            string code = NewItem(price: 115);
            // The window runs from yesterday to tomorrow, so the current moment falls inside it
            // whatever the time of day.
            Change(code, i => { i.IsWholesale = true; i.WholesalePrice = 80; i.SpecialPrice = 92; i.SpecialPriceFromDate = DateTime.Now.AddDays(-1); i.SpecialPriceToDate = DateTime.Now.AddDays(1); });
            // With the second argument true, the wholesale price of 80 wins over both the retail
            // 115 and the special 92.
            Assert.Equal(80, InventoryDLLINQ.GetItemPriceAndCosts(code, true, false, 1, 0, Vat15, true, "NA").UnitPrice, 6);
            Assert.Equal(92, InventoryDLLINQ.GetItemPriceAndCosts(code, false, false, 1, 0, Vat15, true, "NA").UnitPrice, 6);
            Assert.Equal(40, InventoryDLLINQ.GetItemPriceAndCosts(code, false, true, 2, 0, Vat15, false, "NA").IntUnitPrice, 6); // 92 less tax, at rate 2
        }

        [Fact]
        public void AliasLookupAndAliasCost_FindTheOwningItem_AndRoundTheAliasFiguresUpToCents()
        {
            string code = NewItem(), alias = Unique("AL");
            // 3.331 rounded up to whole cents is 3.34. 9.991 rounds up to 10.00, because 999.1
            // cents ceilings to 1000.
            Insert(new InventoryAlia { Itemcode = code, Alias = alias, AliasBarcode = alias + "B", AltCost = 3.331, AltSelling = 9.991, LastReceivedDate = DateTime.Today, LastSellingDate = DateTime.Today });
            var found = InventoryDLLINQ.GetItemCode(alias);
            // Looking up the alias code returns the owning item in ItemCode and the alias itself
            // in AliasItemCode.
            Assert.True(found.ItemFound && found.IsAlias);
            Assert.Equal(code, found.ItemCode);
            Assert.Equal(alias, found.AliasItemCode);
            Assert.Equal(new[] { 3.34, 10.0 }, InventoryDLLINQ.GetAliasCostAndSelling(alias));
            // An unknown alias gives two zeros instead of throwing.
            Assert.Equal(new[] { 0.0, 0.0 }, InventoryDLLINQ.GetAliasCostAndSelling(Unique("Z")));
        }

        [Fact]
        public void CostAndPriceLookups_ReadTheItemsStoredFigures()
        {
            string code = NewItem(cost: 12.5, price: 30);
            Assert.Equal(12.5, InventoryDLLINQ.GetLastReceivedCostInventory(code));
            Assert.Equal(30, InventoryDLLINQ.GetSellingPriceInventory(code));
            // An unknown code gives 0 instead of throwing.
            Assert.Equal(0, InventoryDLLINQ.GetLastReceivedCostInventory(Unique("Z")));
        }

        [Fact]
        public void GetItemWeightedCost_AveragesTheNewestReceiptsCoveringStockOnHand_AndStoresIt()
        {
            // The stored cost of 99 is far from any receipt price, so a result of 10 can only have
            // come from the receipts.
            string code = NewItem(onHand: 15, cost: 99);
            Grv(code, DateTime.Today.AddDays(-30), 10, 8);
            Grv(code, DateTime.Today.AddDays(-10), 10, 11);
            // the newest 10 at 11 and 5 of the older at 8: (110 + 40) / 15 = 10
            Assert.Equal(10, InventoryDLLINQ.GetItemWeightedCost(code));
            // The computed average replaces the item's StandardCost of 99.
            Assert.Equal(10, Item(code).StandardCost);
        }

        [Fact]
        public void GetItemWeightedCostInvQty_AveragesOnlyTheStockTheReceiptsCover()
        {
            // With a stored cost of 99, a result of 5 shows the 5 uncovered units are left out
            // rather than priced at the stored cost.
            string code = NewItem(onHand: 20, cost: 99);
            Grv(code, DateTime.Today.AddDays(-10), 10, 5);
            // 15 asked of 20 on hand, but receipts cover only 10, all at 5
            Assert.Equal(5, InventoryDLLINQ.GetItemWeightedCostInvQty(code, 15));
        }

        [Fact]
        public void GetItemActualCostInvQty_RollsStockBackToTheDate_AndCostsItFromTheReceiptsUpToThen()
        {
            // Receipts 60 and 30 days back come before the date; the sale 5 days ago and the
            // receipt of 4 two days ago come after it.
            string code = NewItem(onHand: 14);
            Grv(code, DateTime.Today.AddDays(-60), 10, 7);
            Grv(code, DateTime.Today.AddDays(-30), 10, 5);
            Invoice(code, DateTime.Today.AddDays(-5), 3);
            Grv(code, DateTime.Today.AddDays(-2), 4, 9);
            // 13 on hand at the date (14 + 3 sold - 4 received since): the newest 10 at 5 and 3 of the older at 7 = 71 / 13
            Assert.Equal(5.46, InventoryDLLINQ.GetItemActualCostInvQty(code, 1, DateTime.Today.AddDays(-20)));
            // This item has no receipts and nothing on hand, so the call falls back to the item's
            // last received cost of 6.
            string none = NewItem(cost: 6); // nothing on hand at the date: the last received cost
            Assert.Equal(6, InventoryDLLINQ.GetItemActualCostInvQty(none, 1, DateTime.Today.AddDays(-20)));
        }

        [Fact]
        public void FilterInvLookup_ListsOnlyTheItemsOfTheChosenGroupTypeAndBrand()
        {
            // A unique group keeps other tests' items out of the lookup.
            string group = Unique("G");
            string a = NewItem(group, "T1", "B1");
            string b = NewItem(group, "T2", "B1");
            // Type "*" and brand "" both match everything, so both items come back; the order
            // isn't checked, hence the sorting.
            var all = InventoryDLLINQ.FilterInvLookup(group, "*", "", false);
            Assert.Equal(new[] { a, b }.OrderBy(x => x), all.Select(x => x.ItemCode).OrderBy(x => x));
            Assert.Equal(new[] { b }, InventoryDLLINQ.FilterInvLookup(group, "T2", "B1", false).Select(x => x.ItemCode));
        }

        [Fact]
        public void Assembly_AddChangeCostAndRemoveItsLines()
        {
            // The kit's line is first 2 parts at 3.5 (total 7), then changed to 4 with total 14.
            // UpdateAssemblyItemCost must run after the change so the kit's StandardCost picks up
            // 14.
            string kit = NewItem();
            string part = NewItem();
            InventoryDLLINQ.InsertInventoryAssembly(new InventoryDLLINQ.AssemblyItems { _AssPartNumber = kit, _PartNumber = part, _Description = "p", _Qty = 2, _Cost = 3.5, _Total = 7, _WareHouse = "MAIN" });
            Assert.Equal(part, InventoryDLLINQ.GetInventoryAssemblyItems(kit).Single().PartNumber);
            Assert.True(InventoryDLLINQ.IsItemInAssemblyLines(part, kit));
            InventoryDLLINQ.UpdateInventoryAssemblyItemQty(part, kit, 4, 14);
            Assert.Equal(4, InventoryDLLINQ.GetInventoryAssemblyItemQty(part, kit));
            InventoryDLLINQ.UpdateAssemblyItemCost(kit);
            Assert.Equal(14, Item(kit).StandardCost);
            // DeleteInventoryAssemblyItem takes the kit first, unlike IsItemInAssemblyLines and
            // the quantity calls, which take the part first.
            InventoryDLLINQ.DeleteInventoryAssemblyItem(kit, part);
            Assert.Empty(InventoryDLLINQ.GetInventoryAssemblyItems(kit));
        }

        [Fact]
        public void UpdateOnOrderQty_SumsTheOutstandingQuantityOfOpenOrders()
        {
            string code = NewItem();
            string open = Unique("PO"), closed = Unique("PO");
            // Same item on an open and a closed order; the closed order's 50 must not count.
            Insert(new OrderHeader { OrderNumber = open, Cancelled = false, Closed = false }, new OrderHeader { OrderNumber = closed, Cancelled = false, Closed = true });
            Insert(new OrderLine { OrderNumber = open, PartNumber = code, Quantity = 10, GRVQty = 4 },
                   new OrderLine { OrderNumber = open, PartNumber = code, Quantity = 3, GRVQty = 0 },
                   new OrderLine { OrderNumber = closed, PartNumber = code, Quantity = 50, GRVQty = 0 });
            // Outstanding is Quantity less GRVQty on open orders only: (10 − 4) + (3 − 0) = 9. The
            // total is also stored in the item's OnOrderQty.
            Assert.Equal(9, InventoryDLLINQ.UpdateOnOrderQty(code));
            Assert.Equal(9, Item(code).OnOrderQty);
            string alias = Unique("AL");
            Insert(new OrderLine { OrderNumber = open, PartNumber = code, AliasItemcode = alias, Quantity = 5, GRVQty = 1 });
            // Only the line carrying the alias counts: 5 − 1 = 4.
            Assert.Equal(4, InventoryDLLINQ.UpdateAliasOnOrderQty(alias));
            // An item with no order lines gives 0.
            Assert.Equal(0, InventoryDLLINQ.UpdateOnOrderQty(NewItem()));
        }

        [Fact]
        public void GetTransactionQuantities_TotalsSalesAndReceiptsSinceTheDate()
        {
            string code = NewItem();
            Invoice(code, DateTime.Today.AddDays(-5), 3);
            Invoice(code, DateTime.Today.AddDays(-60), 100);
            Grv(code, DateTime.Today.AddDays(-2), 7, 5);
            string ibt = Unique("IBT");
            Insert(new TransfersIBTHeader { IBTNumber = ibt, IBTDate = DateTime.Today.AddDays(-1) });
            Insert(new TransfersIBTLine { IBTNumber = ibt, PartNumber = code, OHTransQty = 4, ConsTransQty = 1, Warehouse = "MAIN" });
            string cn = Unique("CN");
            // Credit note rows go in through ExecuteCommand, whose {0} and {1} placeholders are
            // sent as parameters.
            using (var dc = new MelvinixDataContext())
            {
                dc.ExecuteCommand("INSERT INTO CreditNoteHeader (CreditNoteNumber, CreditNoteDate) VALUES ({0}, {1})", cn, DateTime.Today.AddDays(-3));
                dc.ExecuteCommand("INSERT INTO CreditNoteLine (CreditNoteNumber, PartNumber, Quantity, Warehouse) VALUES ({0}, {1}, 2, 'MAIN')", cn, code);
            }
            // Within the last 30 days: 3 sold (the 100 from 60 days back falls outside), 7
            // received, 2 credited and 4 transferred. Slot 1 stays 0.
            var q = InventoryDLLINQ.GetTransactionQuantities(DateTime.Today.AddDays(-30), code, false, "NA", false, "", false);
            Assert.Equal(new double[] { 3, 0, 7, 2, 4 }, q);
            // With the last argument true, slot 4 takes the transfer's ConsTransQty of 1 instead
            // of its OHTransQty of 4.
            Assert.Equal(1, InventoryDLLINQ.GetTransactionQuantities(DateTime.Today.AddDays(-30), code, false, "NA", false, "", true)[4]);
            // From 90 to 30 days back, only the invoice of 100 falls inside; the receipt 2 days
            // ago doesn't.
            var range = InventoryDLLINQ.GetTransactionQuantities(DateTime.Today.AddDays(-90), DateTime.Today.AddDays(-30), code, false, "NA", false, "", false);
            Assert.Equal(100, range[0]);
            Assert.Equal(0, range[2]);
        }

        [Fact]
        public void CalcLeadTimeDemand_UsesSalesHistoryForPastMonthsAndTheStatisticsAfter_WithGrowth()
        {
            // The sale lands one day into the first month after the start date. All twelve
            // statistics are 20 except month 6, which is 0.
            string code = NewItem();
            DateTime from = DateTime.Today.AddMonths(-3);
            Invoice(code, from.AddDays(1), 20);
            double[] stats = Enumerable.Repeat(20.0, 12).ToArray();
            stats[6] = 0;
            var demand = InventoryDLLINQ.CalcLeadTimeDemand(3, stats, 5, from, code);
            // The growth argument of 5 is a percentage, so 20 × 1.05 = 21.
            Assert.Equal(21, demand[0]); // 20 sold in the first month, plus 5%
            Assert.Equal(21, demand[11]);
            Assert.Equal(2, demand[6]); // an empty month plans a tenth of itself and the next: 2.1
            string edge = NewItem();
            Invoice(edge, from.AddMonths(1), 20); // closed on the boundary: the second month's, not both
            var edgeDemand = InventoryDLLINQ.CalcLeadTimeDemand(3, stats, 5, from, edge);
            // The invoice is dated exactly one month after the start, and it counts only in the
            // second month. Each month's window includes its start and excludes its end.
            Assert.Equal(0, edgeDemand[0]);
            Assert.Equal(21, edgeDemand[1]);
        }

        [Fact]
        public void GetSupplierInventoryItems_ListsTheSuppliersItemsWithTheirMarkUpExcludingVat()
        {
            string group = Unique("G");
            string code = NewItem(group, cost: 50, price: 115);
            // AppSession.TaxTypes is static state shared by all tests; the saved value is put back
            // in finally even if an assertion fails.
            var saved = AppSession.TaxTypes;
            AppSession.TaxTypes = Vat15;
            try
            {
                var row = InventoryDLLINQ.GetSupplierInventoryItems("0", group, "*", "*", false).Single();
                Assert.Equal(code, row.ItemCode);
                Assert.Equal(100, row.CurrentMarkUp); // 115 less VAT is 100, twice the cost of 50
                Assert.Empty(InventoryDLLINQ.GetSupplierInventoryItems(Unique("S"), group, "*", "*", false));
            }
            finally { AppSession.TaxTypes = saved; }
        }

        [Fact]
        public void MonthlyWarehouseStats_PostReadAndReset()
        {
            // The MAIN row must exist before any period value can be posted.
            string code = NewItem();
            Warehouse(code, "MAIN", 5);
            InventoryDLLINQ.UpdateQtySellPeriodValue(code, "MAIN", 3, 12);
            InventoryDLLINQ.UpdateQtySellPeriodValue(code, "MAIN", -3, 4);
            InventoryDLLINQ.UpdateQtyBuyPeriodValue(code, "MAIN", 1, 6);
            InventoryDLLINQ.UpdateSalesPeriodValue(code, "MAIN", -12, 250.5);
            InventoryDLLINQ.UpdateCostPeriodValue(code, "MAIN", 2, 80);
            Assert.Equal(250.5, InventoryDLLINQ.GetCurrentSalesPeriodValue(code, "MAIN", -12));
            Assert.Equal(80, InventoryDLLINQ.GetCurrentCostPeriodValue(code, "MAIN", 2));
            Assert.Equal(12, InventoryDLLINQ.GetCurrentQtySellPeriodValue(code, "MAIN", 3));
            Assert.Equal(4, InventoryDLLINQ.GetCurrentQtySellPeriodValue(code, "MAIN", -3));
            Assert.Equal(6, InventoryDLLINQ.GetCurrentQtyBuyPeriodValue(code, "MAIN", 1));
            // The reset zeroes the quantity periods, as the reads after it confirm.
            InventoryDLLINQ.ResetInventoryWarehouseStats(code, "MAIN");
            Assert.Equal(0, InventoryDLLINQ.GetCurrentQtySellPeriodValue(code, "MAIN", 3));
            Assert.Equal(0, InventoryDLLINQ.GetCurrentQtyBuyPeriodValue(code, "MAIN", 1));
            // no row for the item in that warehouse: the amount can't be stored, so the caller hears of it
            Assert.ThrowsAny<Exception>(() => InventoryDLLINQ.UpdateQtyBuyPeriodValue(code, "BRANCH", 1, 6));
            InventoryDLLINQ.UpdateReceivedPeriodValue(code, "MAIN", 1, 7);
            Assert.Equal(7, InventoryDLLINQ.GetCurrentReceivedPeriodValue(code, "MAIN", 1));
            Assert.Equal(0, InventoryDLLINQ.GetCurrentReceivedPeriodValue(code, "MAIN", -1)); // NULL reads 0
            Assert.ThrowsAny<Exception>(() => InventoryDLLINQ.UpdateReceivedPeriodValue(code, "BRANCH", 1, 7));
            Assert.ThrowsAny<Exception>(() => InventoryDLLINQ.UpdateCostPeriodValue(code, "BRANCH", 1, 7));
            Assert.Throws<InvalidOperationException>(() => InventoryDLLINQ.GetCurrentQtySellPeriodValue(code, "BRANCH", 3)); // no row: not a 0
            // A second MAIN row makes the per-warehouse read throw instead of picking one row.
            Warehouse(code, "MAIN", 1); // two rows for one item and warehouse: an error, not a 0
            Assert.Throws<InvalidOperationException>(() => InventoryDLLINQ.GetCurrentQtySellPeriodValue(code, "MAIN", 3));
        }

        [Fact]
        public void GetOHQtyWarehouse_ReadsOneWarehouseOrAll()
        {
            string code = NewItem();
            Warehouse(code, "MAIN", 5);
            Warehouse(code, "BRANCH", 2);
            // " main " still finds MAIN, so the warehouse is trimmed and compared ignoring case.
            Assert.Equal(5, InventoryDLLINQ.GetOHQtyWarehouse(code, " main ", true));
            // With the flag false, every warehouse is summed: 5 + 2 = 7.
            Assert.Equal(7, InventoryDLLINQ.GetOHQtyWarehouse(code, "", false));
        }

        [Fact]
        public void ClassificationCodes_GroupTypeBrandAndTheirLinks()
        {
            string group = Unique("G"), type = Unique("T"), brand = Unique("B");
            // The group goes straight into Codes, while the type and brand go in through the
            // library's own calls.
            Insert(new Code { CodeType = "InventoryGroup", Code1 = group, Active = true });
            Assert.True(InventoryDLLINQ.IsGroupInCodes(group));
            Assert.Contains(InventoryDLLINQ.GetGroupList(), g => g.InventoryGroup == group);
            InventoryDLLINQ.InsertTypesInCodes(type);
            InventoryDLLINQ.InsertBrandInCodes(brand);
            Assert.True(InventoryDLLINQ.IsTypeInCodes(type));
            Assert.False(InventoryDLLINQ.IsGroupTypeInGT(group, type));
            InventoryDLLINQ.InsertGT(group, type);
            // InsertTB takes the brand first and the type second, the reverse of InsertGT's
            // group-then-type order.
            InventoryDLLINQ.InsertTB(brand, type);
            Assert.True(InventoryDLLINQ.IsGroupTypeInGT(group, type));
            Assert.True(InventoryDLLINQ.IsTypeBrandInTB(brand, type));
            // Types are listed for a group through the group–type links, and brands for a type
            // through the type–brand links.
            Assert.Contains(InventoryDLLINQ.GetTypeList(group), t => t.InventoryType == type);
            Assert.Contains(InventoryDLLINQ.GetBrandList(type), b => b.InventoryCategory == brand);
        }

        [Fact]
        public void NotInCodes_ListTheGroupsTypesAndBrandsThatItemsCarryAndCodesLack()
        {
            string zeta = Unique("ZETA"), kits = Unique("KITS"), known = Unique("G"), type = Unique("T"), brand = Unique("B");
            // Only the known group gets a Codes row, so it alone must stay out of the "not in
            // codes" list.
            Insert(new Code { CodeType = "InventoryGroup", Code1 = known, Active = true });
            NewItem(group: zeta, type: type, brand: brand);
            NewItem(group: kits);
            NewItem(group: known);
            var groups = InventoryDLLINQ.GetGroupsNotInCodes().Select(c => c.CodeText).ToList();
            Assert.Contains(zeta, groups);
            Assert.Contains(kits, groups);
            Assert.DoesNotContain(known, groups);
            Assert.Contains(InventoryDLLINQ.GetTypesNotInCodes(), c => c.CodeText == type);
            Assert.Contains(InventoryDLLINQ.GetBrandsNotInCodes(), c => c.CodeText == brand);
        }

        [Fact]
        public void InventoryCodesWareHouse_MovesEachItemsLinesToItsGroupsWarehouse()
        {
            string group = Unique("G"), wh = Unique("W"), old = Unique("OLD");
            // The group is registered with its own warehouse, which the bulk move reads.
            InventoryDLLINQ.InsertGroupsInCodes(group, wh);
            string first = NewItem(group: group), second = NewItem(group: group);
            Invoice(first, DateTime.Today, 1, "MAIN");
            // The second item's stock row sits in a unique old warehouse that only this test uses.
            Warehouse(second, old, 3);

            // Rewrites the invoice line's warehouse from MAIN to the group's warehouse. Trim
            // ignores any trailing blank the stored value carries.
            InventoryDLLINQ.GetInventoryCodesWareHouse();
            Assert.Equal(wh, TestRows.Scalar("SELECT Warehouse FROM InvoiceLine WHERE PartNumber = @p0", first).ToString().Trim());

            // Moves rows from the old warehouse to the new one named.
            InventoryDLLINQ.GetInventoryCodesWareHouseByWH(old, wh);
            Assert.Equal(wh, TestRows.Scalar("SELECT Warehouse FROM InventoryWarehouse WHERE PartNumber = @p0", second).ToString().Trim());
        }

        [Fact]
        public void CodeMaintenance_DiscontinueAndRepriceWholesale()
        {
            string type = Unique("T");
            string code = NewItem(type: type, cost: 40, price: 100);
            // Selects by type; while the item is active, it is listed.
            Assert.Contains(InventoryDLLINQ.GetCodeMaintItems("Type", type, false, false, false), i => i.ItemCode == code);
            InventoryDLLINQ.UpdateItemDiscontinued(code);
            Assert.True(Item(code).Discontinued);
            Assert.DoesNotContain(InventoryDLLINQ.GetCodeMaintItems("Type", type, false, false, false), i => i.ItemCode == code);
            InventoryDLLINQ.UpdateItemDiscontinuedFalse(code);
            Assert.False(Item(code).Discontinued);
            // An expired item drops out of the general lookup even with group and brand set to
            // "*".
            InventoryDLLINQ.UpdateItemExpired(code, true);
            Assert.DoesNotContain(InventoryDLLINQ.FilterInvLookup("*", type, "*", false), i => i.ItemCode == code);
        }

        [Fact]
        public void UpdateItemWholesalePrice_KeepsTheMarkUpOnTheNewCost_RoundedToASellingPrice()
        {
            // The stored cost of 70 is the new cost, and the 60 passed in is the cost the current
            // wholesale price of 100 was set on.
            string code = NewItem(cost: 70);
            Change(code, i => i.WholesalePrice = 100);
            InventoryDLLINQ.UpdateItemWholesalePrice(code, 60); // 100 is 66.67% over 60; on 70 = 116.67, sold at 119
            Assert.Equal(119, Item(code).WholesalePrice);
        }

        [Fact]
        public void InsertInventoryLineCustom_ImportsAnItemWithItsWholesalePriceInTheWholeNumberColumn()
        {
            string code = Unique("IMP");
            // The wholesale price of 15.4 is stored as 15, and the insert again fills TaxType with
            // "VAT".
            InventoryDLLINQ.InsertInventoryLineCustom(new InventoryDLLINQ.InventoryData { ItemCode = code, Description = "imported", Barcode = code, InventoryGroup = "G", InventoryType = "T", InventoryCategory = "B", Location = "", UnitPrice = 20, WholesalePrice = 15.4, LastUpDate = DateTime.Now });
            Assert.Equal(15, Item(code).WholesalePrice);
            Assert.Equal("VAT", Item(code).TaxType);
        }

        [Fact]
        public void GetStockAdjListInvType_ListsTheTypesItemsWithTheirQuantitiesAndCosts()
        {
            string type = Unique("T");
            // The row returns the on-hand quantity, StandardCost and UnitPrice given at creation.
            string code = NewItem(type: type, onHand: 4, cost: 2.5, price: 9);
            var row = InventoryDLLINQ.GetStockAdjListInvType(type, false).Single();
            Assert.Equal(code, row.ItemCode);
            Assert.Equal(4, row.Qty);
            Assert.Equal(2.5, row.Cost);
            Assert.Equal(9, row.Price);
        }

        [Fact]
        public void MinimumMarginSettings_AreReadFromTheInventoryParameters()
        {
            // With no parameter row at all, the margin check reads as disabled rather than
            // throwing.
            using (var dc = new MelvinixDataContext())
                dc.ExecuteCommand("DELETE FROM InventoryParameters");
            Assert.False(InventoryDLLINQ.IsMinGPEnabled());
            Insert(new InventoryParameter { EnableMinGP = true, MinGPPerc = 22.5, MasterConnectionString = "", MasterDatabaseName = "", MasterDNSUrl = "" });
            try
            {
                Assert.True(InventoryDLLINQ.IsMinGPEnabled());
                Assert.Equal(22.5, InventoryDLLINQ.GetMinGP());
            }
            finally
            {
                // Clears the row again so the enabled setting doesn't reach other tests.
                using (var dc = new MelvinixDataContext())
                    dc.ExecuteCommand("DELETE FROM InventoryParameters");
            }
        }

        [Fact]
        public void IsItemInGTBAmmo_MatchesTheAmmunitionConfigWithItsWildcards()
        {
            // A unique group, so only this test's config row matches it.
            string group = Unique("AMMO");
            string ammo = NewItem(group, "9MM", "ANY");
            string other = NewItem(Unique("G"), "9MM", "ANY");
            // "*" for type and brand matches any value, so the group alone decides: the item in
            // another group with the same type and brand is not ammunition.
            Insert(new FAAmmoConfig { AMMOGroup = group, AMMOType = "*", AMMOBrand = "*" });
            Assert.True(InventoryDLLINQ.IsItemInGTBAmmo(ammo));
            Assert.False(InventoryDLLINQ.IsItemInGTBAmmo(other));
        }

        [Fact]
        public void UpdateWareHouseName_RenamesTheWarehouseInStockAndDocuments()
        {
            UserRightsSetup.Run(false, false); // the library's own installer creates dbo.UsersNew
            string old = Unique("W"), code = NewItem();
            string renamed = Unique("N");
            // The warehouse master row must exist for the rename to find the old name there.
            Insert(new WareHouse { WarehouseShortName = old, WareHouseName = old });
            Warehouse(code, old, 3);
            Invoice(code, DateTime.Today, 1, old);
            InventoryDLLINQ.UpdateWareHouseName(renamed, old);
            using (var dc = new MelvinixDataContext())
            {
                // The renamed value comes back with one trailing blank, in stock rows, invoice
                // lines and the warehouse master alike.
                Assert.Equal(renamed + " ", dc.InventoryWarehouses.Single(w => w.PartNumber == code).WareHouse);
                Assert.Equal(renamed + " ", dc.InvoiceLines.Single(l => l.PartNumber == code).Warehouse);
                Assert.True(dc.WareHouses.Any(w => w.WarehouseShortName == renamed + " "));
            }
            // a name that only contains the old one stays; the stored name (with its trailing blank) renames again
            string longer = renamed + "SIDE", code2 = NewItem(), again = Unique("A");
            // The longer name contains the first new name as a prefix, so a prefix or substring
            // match would wrongly rename it.
            Warehouse(code2, longer, 1);
            InventoryDLLINQ.UpdateWareHouseName(again, renamed);
            using (var dc = new MelvinixDataContext())
            {
                Assert.Equal(again + " ", dc.InventoryWarehouses.Single(w => w.PartNumber == code).WareHouse);
                // Only an exact match was renamed; the longer name is untouched.
                Assert.Equal(longer, dc.InventoryWarehouses.Single(w => w.PartNumber == code2).WareHouse);
            }
        }

        [Fact]
        public void MergeMSPItems_MovesTheOldCodesLinesOntoTheKeptItem()
        {
            string keep = NewItem(), old = NewItem();
            // The old code has both a sale and a stock row for the merge to deal with.
            Invoice(old, DateTime.Today, 2);
            Warehouse(old, "MAIN", 1);
            InventoryDLLINQ.MergeMSPItems(old, keep);
            using (var dc = new MelvinixDataContext())
            {
                // The merged part number carries a trailing blank, hence StartsWith rather than
                // equality.
                Assert.Equal(keep + " ", dc.InvoiceLines.Single(l => l.PartNumber.StartsWith(keep)).PartNumber);
                // The old code's stock row is gone afterwards rather than left under the old code.
                Assert.False(dc.InventoryWarehouses.Any(w => w.PartNumber == old));
            }
        }

        [Fact]
        public void InventorySnapshot_StoresTodaysHoldingsAndReadsThemBack()
        {
            string code = NewItem(cost: 3, price: 7);
            Warehouse(code, "SNAP", 6);
            string more = NewItem();
            // Forty more warehouse rows make the stored snapshot data much larger.
            for (int i = 0; i < 40; i++) Warehouse(more, "SNAP" + i, 1);
            // CreateInventorySnapshot returns the holdings it stored, including the 6 in SNAP.
            Assert.Contains(InventoryDLLINQ.CreateInventorySnapshot(), s => s.ItemCode == code && s.OHQty == 6);
            // Reading back by today's date returns the warehouse, last received cost and unit
            // price as they were at creation.
            var back = InventoryDLLINQ.GetInventorySnapshot(DateTime.Today).Single(s => s.ItemCode == code);
            Assert.Equal("SNAP", back.Warehouse);
            Assert.Equal(3, back.LRCost);
            Assert.Equal(7, back.UnitPrice);
            // The stored bytes are the XML alone, with nothing past its end.
            using (var dc = new MelvinixDataContext())
                Assert.DoesNotContain((byte)0, dc.InvSnapShots.OrderByDescending(x => x.ID).First().StoredData.ToArray());
        }

        [Fact]
        public void GetItemsNotInInventory_ListsSoldCodesMissingFromTheItemMaster()
        {
            // The ghost code is invoiced but never created as an item.
            string ghost = Unique("GHOST"), known = NewItem();
            Invoice(ghost, DateTime.Today, 1);
            Invoice(known, DateTime.Today, 1);
            // Sales since yesterday cover today's two invoices; only the code without an item row
            // is reported.
            var missing = InventoryDLLINQ.GetItemsNotInInventory(DateTime.Today.AddDays(-1));
            Assert.Contains(missing, m => m.ItemCode == ghost);
            Assert.DoesNotContain(missing, m => m.ItemCode == known);
        }
    }
}
