/*
 * Holds one summary row for journal lines that share a type and description, with the matching
 * template's account and VAT flag alongside. HasProblem is derived from Problem.
 */
using System;
namespace EldaRia.Accounting
{
    // Journal rows grouped by type and description, checked against the configured template.

    public sealed class AccJournalDescriptionCheckRow
    {
        public string JournalType { get; set; }
        public string Description { get; set; }
        public int Rows { get; set; }
        public decimal Amount { get; set; }
        public DateTime? LastDate { get; set; }
        public string CommonReason { get; set; }
        public string PostedBy { get; set; }
        public bool CanEdit { get; set; }
        /// <summary>
        /// A plain int, so an unset value reads as zero.
        /// </summary>
        public int TemplateId { get; set; }
        public string Account { get; set; }
        public string AccountName { get; set; }
        public bool IncludesVat { get; set; }
        public string Problem { get; set; }                    // null or empty when there's nothing to report
        /// <summary>
        /// Whitespace-only text still counts as a problem, because IsNullOrEmpty does not trim.
        /// </summary>
        public bool HasProblem => !string.IsNullOrEmpty(Problem);
    }

}
