using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The inventory LINQ part's jobs (InventoryDLLINQ), through the library's own calls, against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class InventoryLinqTests
    {
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        // A new stock item through the library's own create call.
        static string NewItem(string group = "G", string type = "T", string brand = "B", double onHand = 0, double cost = 10, double price = 20, string barcode = null)
        {
            string code = Unique("I");
            Assert.True(InventoryDLLINQ.InsertInventoryLine(new Inventory
            {
                PartNumber = code, Description = "Item " + code, Barcode = barcode ?? code + "BC",
                InventoryGroup = group, InventoryType = type, InventoryCategory = brand,
                OnHandQty = onHand, OnOrderQty = 0, StandardCost = cost, LastReceivedCost = cost, UnitPrice = price, NonStockItem = false,
            }));
            return code;
        }

        [Fact]
        public void InsertInventoryLine_CreatesTheItem_AndRefusesADuplicateCodeOrBarcode()
        {
            string code = NewItem(barcode: "6001234");
            using (var dc = new MelvinixDataContext())
                Assert.Equal("Item " + code, dc.Inventories.Single(i => i.PartNumber == code).Description);
            Assert.False(InventoryDLLINQ.InsertInventoryLine(new Inventory { PartNumber = code.ToLower() + " ", Barcode = "X" + code }));
            Assert.True(InventoryDLLINQ.CheckForInventoryDuplicate("other", "6001234"));
            Assert.False(InventoryDLLINQ.CheckForInventoryDuplicate(Unique("N"), Unique("N")));
        }

        [Fact]
        public void GetItemCode_FindsTheItemByCodeAndByBarcode_RetryingWithLeadingZeros()
        {
            string bc = "00" + new Random().Next(10000000, 99999999);
            string code = NewItem(barcode: bc);
            var byCode = InventoryDLLINQ.GetItemCode(code);
            Assert.True(byCode.ItemFound);
            Assert.Equal(code, byCode.ItemCode);
            var padded = InventoryDLLINQ.GetItemCode(bc.TrimStart('0'));
            Assert.True(padded.ItemFound);
            Assert.Equal(code, padded.ItemCode);
            Assert.True(padded.FromBarcode);
            Assert.False(InventoryDLLINQ.GetItemCode(Unique("Z")).ItemFound);
        }
    }
}
