/*
 * Rounds money to cents with halves away from zero, tests whether an amount is whole cents, and
 * splits VAT-inclusive totals into parts that add back exactly. AccBatchValidator uses the cent
 * test to refuse unrounded lines.
 */
using System;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Money arithmetic for the posting engine.
    /// <para/>
    /// Money is decimal with an explicit, named midpoint rule, rounded to <b>two</b> decimal places.
    /// </summary>
    public static class AccMoney
    {
        /// <summary>Rounds to cents, exactly 0.005 up. <c>Math.Round(0.125m, 2)</c> is 0.12 in
        /// plain bankers' rounding and 0.13 here.</summary>
        public static decimal Round(decimal amount)
        {
            return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>For amounts that arrive as <c>single</c> or <c>double</c>.</summary>
        public static decimal Round(double amount)
        {
            // The decimal cast throws OverflowException for NaN, infinity or values beyond
            // decimal's range.
            return Round((decimal)amount);
        }

        /// <summary>True when an amount has nothing beyond cents.</summary>
        public static bool HasAtMostTwoDecimals(decimal amount)
        {
            // Equality ignores scale, so 1.500m passes and 10.005m fails.
            return amount == Math.Round(amount, 2);
        }

        /// <summary>
        /// Splits a VAT-inclusive total and recombines exactly: exclusive plus VAT is the
        /// rounded inclusive amount, always, because VAT is the remainder and not a second
        /// rounding.
        /// </summary>
        public static void SplitInclusive(decimal inclusive, decimal ratePercent, out decimal exclusive, out decimal vat)
        {
            if (ratePercent < 0) throw new ArgumentOutOfRangeException("ratePercent", "A VAT rate cannot be negative.");
            var total = Round(inclusive);
            exclusive = Round(total / (1m + ratePercent / 100m));
            // Example: 10.00 at 15% gives 8.6956… → 8.70 and VAT 1.30, total 10.00;
            // VatOnExclusive(8.70, 15) gives 1.31, totalling 10.01.
            vat = total - exclusive;
        }

        /// <summary>The rate applied to an exclusive amount, rounded to cents - what a line's
        /// VAT is when it is calculated from the base rather than taken as the remainder.</summary>
        public static decimal VatOnExclusive(decimal exclusive, decimal ratePercent)
        {
            if (ratePercent < 0) throw new ArgumentOutOfRangeException("ratePercent", "A VAT rate cannot be negative.");
            return Round(exclusive * ratePercent / 100m);
        }
    }
}
