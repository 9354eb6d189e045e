/*
 * Defines the row shape for the month-end checklist: the area, document, date, party, amount and
 * the issue found for each flagged item.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia.Accounting
{
    /// <summary>One row of the month-end checklist; Date and Amount may be null.</summary>
    public sealed class AccMonthEndItem
    {
        public string Area { get; set; }
        public string Document { get; set; }
        public DateTime? Date { get; set; }
        public string Party { get; set; }
        public decimal? Amount { get; set; }
        public string Issue { get; set; }
        public int MoreCount { get; set; }
    }
}
