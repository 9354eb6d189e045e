/*
 * Holds the results of the Tormemex import steps: counts and dates from reading the source tables,
 * the planned run with its checks, the outcome of each imported period, and a trial-balance row
 * comparing the two ledgers. The types only carry data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>What a read of the Tormemex source transaction tables found.</summary>
    public sealed class AccTormemexReadResult
    {
        public long Lines { get; set; }
        public long Traces { get; set; }
        public DateTime? FirstDate { get; set; }
        public DateTime? LastDate { get; set; }
        /// <summary>
        /// Created in the constructor with a private setter, so callers can add notes but never see
        /// null.
        /// </summary>
        public List<string> Notes { get; private set; }
        public AccTormemexReadResult() { Notes = new List<string>(); }
    }

    /// <summary>The checks of a Tormemex -> batches run across the cut-over period.</summary>
    public sealed class AccTormemexPlan
    {
        public DateTime UpTo { get; set; }
        public DateTime? FirstDate { get; set; }
        public DateTime? LastDate { get; set; }
        public long StagedLines { get; set; }
        public long TracesToImport { get; set; }
        public long TracesAlreadyImported { get; set; }
        public long UnbalancedTraces { get; set; }
        public decimal UnbalancedNet { get; set; }
        public string SuspenseAccount { get; set; }
        public string RoundingAccount { get; set; }
        /// <summary>
        /// Both lists start empty in the constructor and cannot be replaced from outside.
        /// </summary>
        public List<DateTime> YearsToCreate { get; private set; }
        public List<AccOpeningCheck> Checks { get; private set; }
        /// <summary>
        /// True when any check's Level equals Error exactly, compared case-sensitively; an empty
        /// Checks list gives false.
        /// </summary>
        public bool HasErrors { get { return Checks.Any(c => c.Level == "Error"); } }
        public AccTormemexPlan() { YearsToCreate = new List<DateTime>(); Checks = new List<AccOpeningCheck>(); }
    }

    /// <summary>What a period import did.</summary>
    public sealed class AccTormemexPeriodResult
    {
        public string Period { get; set; }
        public int Batches { get; set; }
        public int Lines { get; set; }
        public int SuspenseLines { get; set; }
        public decimal SuspenseAmount { get; set; }
        public decimal RoundingAmount { get; set; }
    }

    /// <summary>The comparison between the cut-over snapshot and the imported ledger.</summary>
    public sealed class AccTormemexTbRow
    {
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal Tormemex { get; set; }
        public decimal MelvinixAccN { get; set; }
        /// <summary>
        /// MelvinixAccN minus Tormemex: Tormemex 100 and MelvinixAccN 90 give -10.
        /// </summary>
        public decimal Difference { get { return MelvinixAccN - Tormemex; } }
    }
}
