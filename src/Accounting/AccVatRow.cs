/*
 * Two VAT row shapes. AccVatRow is a summary line with a base amount, its VAT and an Order number.
 * AccVatDetail is one transaction line with its tax classes and its source table and key.
 */
using System;

namespace EldaRia.Accounting
{
    public sealed class AccVatRow
    {
        public int Order { get; set; }
        public string Line { get; set; }
        public decimal Base { get; set; }
        public decimal Vat { get; set; }
    }

    public sealed class AccVatDetail
    {
        public int BatchId { get; set; }
        public DateTime TxDate { get; set; }
        public string BatchType { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public string AccountNumber { get; set; }
        public string TaxType { get; set; }
        public string VatReportClass { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// This is a separate value from Debit and Credit; nothing here derives it from them.
        /// </summary>
        public decimal TaxBase { get; set; }
        public string SourceTable { get; set; }
        public string SourceKey { get; set; }
    }
}
