/*
 * Carries one set of ledger configuration values as settable properties with no behaviour; every
 * account is a plain string and none is checked here.
 */
using System;
namespace EldaRia.Accounting
{
    // Control accounts, system defaults and VAT settings.

    public sealed class AccConfigInfo
    {
        public string DebtorsControl { get; set; }
        public string CreditorsControl { get; set; }
        public string VatControl { get; set; }
        public string InventoryControl { get; set; }
        /// <summary>
        /// Because account numbers are strings, formatting such as leading zeros is kept exactly as
        /// assigned.
        /// </summary>
        public string DefaultSales { get; set; }
        public string DefaultCOS { get; set; }
        public string ServicesRendered { get; set; }
        public string ServiceCostAccount { get; set; }
        public string Rounding { get; set; }
        public string StockAdjustment { get; set; }
        public string StockVariance { get; set; }
        public string TransportIn { get; set; }
        public string GrvDiscount { get; set; }
        public string CashOverShort { get; set; }
        public string GiftCardLiability { get; set; }
        public string GiftCardExpired { get; set; }
        public string LoyaltyAccount { get; set; }
        public string LayByDeposits { get; set; }
        public string InterBranchSales { get; set; }
        public string InterBranchCost { get; set; }
        public string RetainedEarnings { get; set; }
        public string OpeningBalanceSuspense { get; set; }
        /// <summary>
        /// Nullable, so a configuration can have no cutover date at all.
        /// </summary>
        public DateTime? CutoverDate { get; set; }
        /// <summary>
        /// Plain int with no range check, so an unset value reads as zero.
        /// </summary>
        public int VatPeriodMonths { get; set; }
    }

}
