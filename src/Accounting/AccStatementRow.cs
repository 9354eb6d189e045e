/*
 * Holds one account line of a financial statement: the current Amount beside its Comparative
 * figure, with section and category fields and their numeric order values.
 */
namespace EldaRia.Accounting
{
    public sealed class AccStatementRow
    {
        public string Section { get; set; }
        public int SectionOrder { get; set; }
        public string ReportCategory { get; set; }
        public string CategoryCode { get; set; }
        public int CategoryPosition { get; set; }
        public string FinancialCategory { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
        public decimal Comparative { get; set; }
    }
}
