/*
 * Plain settable record for one tax type, with no logic of its own; nothing here checks the rate
 * or the account values.
 */
using System;
namespace EldaRia.Accounting
{ 
    // Tax types own their input/output GL accounts. Effective dated through EffectiveFrom/EffectiveTo.

    public sealed class AccTaxTypeRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public string InputAccount { get; set; }
        public string OutputAccount { get; set; }
        /// <summary>
        /// Either bound may be null, and this class does not check that EffectiveFrom falls before
        /// EffectiveTo.
        /// </summary>
        public DateTime? EffectiveFrom { get; set; }
        public DateTime? EffectiveTo { get; set; }
        public string VatReportClass { get; set; }
    }

}
