/*
 * Holds the data shapes for ledger reporting and drafts: a posted line with its batch, source and
 * reversal links, debit and credit totals with a derived balance, and a draft with its lines. Only
 * the balance and the draft's line list carry any logic.
 */
using System.Collections.Generic;

namespace EldaRia.Accounting
{
    /// <summary>One posted GL line, for the drill-down report.</summary>
    public sealed class AccLedgerLine
    {
        public int BatchId { get; set; }
        public int LineNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public System.DateTime TxDate { get; set; }
        public string BatchType { get; set; }
        public string Reference { get; set; }
        public string BatchDescription { get; set; }
        public string Description { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string EntityType { get; set; }
        public string EntityCode { get; set; }
        public string EntityName { get; set; }
        public string SourceTable { get; set; }
        public string SourceKey { get; set; }
        /// <summary>
        /// ReversesBatchId and ReversedByBatchId link a batch and its reversal in each direction,
        /// and are null where no such link exists.
        /// </summary>
        public int? ReversesBatchId { get; set; }
        public int? ReversedByBatchId { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
    }

    public sealed class AccTotals
    {
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// Debit minus credit, so a positive value is a debit balance. For example, 150 debit and
        /// 100 credit give 50, while 100 debit and 150 credit give -50.
        /// </summary>
        public decimal Balance
        {
            get { return Debit - Credit; }
        }
    }

    public sealed class AccDraftInfo
    {
        /// <summary>
        /// The list is created here and its setter is private, so Lines is never null and callers
        /// fill it rather than replace it.
        /// </summary>
        public AccDraftInfo()
        {
            Lines = new List<AccDraftLineInfo>();
        }

        public int Id { get; set; }
        public string DraftType { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public string BankAccount { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public List<AccDraftLineInfo> Lines { get; private set; }
    }

    public sealed class AccDraftLineInfo
    {
        public int LineNumber { get; set; }
        /// <summary>
        /// Nullable, unlike the posted line's date, so a draft line may not have a date yet.
        /// </summary>
        public System.DateTime? TxDate { get; set; }
        public string AccountNumber { get; set; }
        public string EntityType { get; set; }
        public string EntityCode { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null when the line carries no tax type.
        /// </summary>
        public int? TaxTypeId { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
