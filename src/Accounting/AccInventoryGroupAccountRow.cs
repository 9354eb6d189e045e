/*
 * Plain record linking an inventory group and a warehouse to its sales, cost-of-sales and
 * inventory accounts; nothing here checks those accounts.
 */
namespace EldaRia.Accounting
{
    // One inventory group's GL wiring per warehouse.

    public sealed class AccInventoryGroupAccountRow
    {
        public string InventoryGroup { get; set; }
        public string Description { get; set; }
        public string Warehouse { get; set; }
        public string SalesAccount { get; set; }
        public string CostOfSalesAccount { get; set; }
        public string InventoryAccount { get; set; }
    }

}
