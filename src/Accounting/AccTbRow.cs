/*
 * Holds one account's row in a balance listing. The signed Closing balance is split into debit and
 * credit columns, and the numeric account type is mapped to a heading.
 */
namespace EldaRia.Accounting
{
    public sealed class AccTbRow
    {
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public int AccountTypeId { get; set; }
        public string AccountType { get; set; }
        public string ReportCategory { get; set; }
        public decimal Opening { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Closing { get; set; }

        /// <summary>
        /// A positive Closing goes to the debit column and a negative one to the credit column as a
        /// positive number. For example, Closing -250 gives ClosingDebit 0 and ClosingCredit 250,
        /// and zero gives 0 in both.
        /// </summary>
        public decimal ClosingDebit => Closing > 0m ? Closing : 0m;
        public decimal ClosingCredit => Closing < 0m ? -Closing : 0m;

        /// <summary>
        /// Ids 1 and 2 are the Income and Expenses cases of TypeHeading.
        /// </summary>
        public bool IsIncomeStatement => AccountTypeId == AccReports.IncomeType || AccountTypeId == AccReports.ExpenseType;

        public string TypeHeading
        {
            get
            {
                switch (AccountTypeId)
                {
                    case AccReports.IncomeType: return "Income";
                    case AccReports.ExpenseType: return "Expenses";
                    case AccReports.AssetType: return "Assets";
                    case AccReports.EquityType: return "Equity";
                    case AccReports.LiabilityType: return "Liabilities";
                    // Ids outside 1 to 5 fall back to the AccountType text, or to "Other" when
                    // that is null, empty or whitespace.
                    default: return string.IsNullOrWhiteSpace(AccountType) ? "Other" : AccountType;
                }
            }
        }
    }
}
