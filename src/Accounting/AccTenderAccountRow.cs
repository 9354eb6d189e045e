/*
 * Maps one tender and branch code pair to an account number, with no checks.
 */
namespace EldaRia.Accounting
{
    // Default cash/bank account per tender and branch.

    public sealed class AccTenderAccountRow
    {
        public string Tender { get; set; }
        public string BranchCode { get; set; }
        public string AccountNumber { get; set; }
    }

}
