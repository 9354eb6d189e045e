/*
 * Compares an entity's sub-ledger balance with the ledger. Difference is SubLedger minus Ledger,
 * so 120 and 100 give 20.
 */
namespace EldaRia.Accounting
{
    public sealed class AccControlDifference
    {
        public string EntityType { get; set; }
        public string EntityCode { get; set; }
        public string EntityName { get; set; }
        public decimal SubLedger { get; set; }
        public decimal Ledger { get; set; }

        public decimal Difference => SubLedger - Ledger;
    }
}
