/*
 * Holds one user's ledger rights as a flat set of boolean flags. RightColumns lists the same flag
 * names as strings, in the same order as the properties. Nothing in this class links the array to
 * the properties, so they match only while both are edited together.
 */
namespace EldaRia.Accounting
{
    // Per-person GL permissions.

    public sealed class AccUserRightsInfo
    {
        // Right columns, ID/UserName excluded.
        internal static readonly string[] RightColumns =
        {
            "IsActive","IsMaster",
            "EditGL","EditBankAccounts","EditInventoryGroupAccounts",
            "ProcCashBookTransactions","ProcListPayments","ProcListReceipts","ProcReconCashBook",
            "ProcAllocateReceipts","ProcAllocatePayments","ProcJournals","ProcYEJournals","ProcImportBankStatements",
            "GLAdd","GLEdit","GLDelete","GLView",
            "RepBalanceSheet","RepGL","RepIncomeStatement","RepTaxReport","RepTrialBalance","RepCSV",
            "OptionsSysConfig","OptionsAccounts","OptionsCompanyInfo","OptionsUsers",
            "AllowProcessing"
        };

        /// <summary>
        /// ID and UserName identify the row; every property after them is a bool right that also
        /// appears in RightColumns.
        /// </summary>
        public int ID { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// All flags default to false, so a newly constructed object grants nothing, not even
        /// IsActive.
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// IsMaster is just another flag here; nothing in this class makes it imply the other
        /// rights.
        /// </summary>
        public bool IsMaster { get; set; }
        public bool EditGL { get; set; }
        public bool EditBankAccounts { get; set; }
        public bool EditInventoryGroupAccounts { get; set; }
        public bool ProcCashBookTransactions { get; set; }
        public bool ProcListPayments { get; set; }
        public bool ProcListReceipts { get; set; }
        public bool ProcReconCashBook { get; set; }
        public bool ProcAllocateReceipts { get; set; }
        public bool ProcAllocatePayments { get; set; }
        public bool ProcJournals { get; set; }
        public bool ProcYEJournals { get; set; }
        public bool ProcImportBankStatements { get; set; }
        public bool GLAdd { get; set; }
        public bool GLEdit { get; set; }
        public bool GLDelete { get; set; }
        public bool GLView { get; set; }
        public bool RepBalanceSheet { get; set; }
        public bool RepGL { get; set; }
        public bool RepIncomeStatement { get; set; }
        public bool RepTaxReport { get; set; }
        public bool RepTrialBalance { get; set; }
        public bool RepCSV { get; set; }
        public bool OptionsSysConfig { get; set; }
        public bool OptionsAccounts { get; set; }
        public bool OptionsCompanyInfo { get; set; }
        public bool OptionsUsers { get; set; }
        /// <summary>
        /// AllowProcessing is the last entry in both the property list and RightColumns.
        /// </summary>
        public bool AllowProcessing { get; set; }
    }

}
