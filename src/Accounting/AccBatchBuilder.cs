/*
 * Collects signed amounts into merged items keyed by account, entity and tax type, then writes
 * them as debit or credit lines on a batch. Callers Add amounts in any order, and may use Split to
 * share one total across weights so the parts add back exactly. BuildInto rounds each item to the
 * cent, checks the net, and adds a rounding line only within the given tolerance. The batch gets
 * no lines at all unless every check passes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Accumulates amounts by account, splits a single amount across several weights,
    /// then turns the buffered amounts into a balanced <see cref="AccBatchRequest"/>.
    ///
    /// Amounts for the same account, entity and tax type are merged into one line, and
    /// a small rounding difference is posted to a rounding account.
    /// </summary>
    internal sealed class AccBatchBuilder
    {
        /// <summary>
        /// One merged line: its signed amount accumulates, and the description is the one from the
        /// first Add.
        /// </summary>
        private sealed class Item
        {
            public string Account;
            public string EntityType;
            public string EntityCode;
            public int? TaxTypeId;
            public string Description;
            public decimal Amount;
            public decimal? TaxBase;
        }

        private readonly List<Item> items = new List<Item>();

        public AccBatchBuilder Add(string account, decimal signedAmount, string description,
            string blockType = null, string blockCode = null, int? tax = null, decimal? taxExclusive = null)
        {
            // A zero amount is ignored unless it carries a tax base, so tax-only items can still
            // be recorded.
            if (signedAmount == 0 && taxExclusive == null) return this;
            // Account is matched without regard to case, but entity type, entity code and tax type
            // must match exactly.
            Item existing = items.FirstOrDefault(i =>
                string.Equals(i.Account, account, StringComparison.OrdinalIgnoreCase) &&
                i.EntityType == blockType && i.EntityCode == blockCode && i.TaxTypeId == tax);
            if (existing == null)
            {
                existing = new Item { Account = account, EntityType = blockType, EntityCode = blockCode, TaxTypeId = tax, Description = description };
                items.Add(existing);
            }
            existing.Amount += signedAmount;
            // A tax base starts at zero on its first Add and then keeps its sign while
            // accumulating; BuildInto posts its absolute value.
            if (taxExclusive != null) existing.TaxBase = (existing.TaxBase ?? 0) + taxExclusive.Value;
            return this;
        }

        /// <summary>
        /// Weighted share of a total: each part is its weight's share rounded to the
        /// cent, with the whole remainder added to the largest weight. No weights give
        /// no parts; weights that add up to zero put the whole total on the first part.
        /// </summary>
        public static decimal[] Split(decimal total, IList<decimal> weights)
        {
            // Example: 10 over weights 1, 1, 1 gives 3.33 each, summing to 9.99, and the 0.01 left
            // over goes to the first weight, giving 3.34, 3.33, 3.33.
            decimal target = AccMoney.Round(total);
            var shares = new decimal[weights.Count];
            if (weights.Count == 0) return shares;
            decimal totalWeight = weights.Sum();
            // With weights that cancel out there is no share to compute, so the first part takes
            // everything.
            if (totalWeight == 0) { shares[0] = target; return shares; }
            int biggest = 0;
            for (int i = 0; i < weights.Count; i++)
            {
                shares[i] = AccMoney.Round(target * weights[i] / totalWeight);
                // Ties keep the earliest index, and size is judged by absolute value, so a
                // negative weight can take the remainder.
                if (Math.Abs(weights[i]) > Math.Abs(weights[biggest])) biggest = i;
            }
            // Adding the remainder makes the parts always sum exactly to the rounded total.
            shares[biggest] += target - shares.Sum();
            return shares;
        }

        /// <summary>
        /// Turns the accumulated items into lines on <paramref name="batch"/>, then adds
        /// a rounding line when they do not net exactly to zero. Throws rather than
        /// posting an unbalanced batch if the difference is larger than
        /// <paramref name="roundingTolerance"/> or there is no rounding account.
        /// </summary>
        public void BuildInto(AccBatchRequest batch, string roundingAccount = null, decimal roundingTolerance = 0m)
        {
            var postLines = new List<AccEntryLine>();
            decimal net = 0;
            foreach (Item it in items)
            {
                // Rounding happens per item, so the net checked below is the sum of the rounded
                // amounts that are actually posted.
                decimal raw = AccMoney.Round(it.Amount);
                net += raw;
                // An item that rounds to zero gets no line but has already added its zero to the
                // net.
                if (raw == 0) continue;
                postLines.Add(new AccEntryLine
                {
                    AccountNumber = it.Account,
                    Debit = raw > 0 ? raw : 0,
                    Credit = raw < 0 ? -raw : 0,
                    EntityType = it.EntityType,
                    EntityCode = it.EntityCode,
                    TaxTypeId = it.TaxTypeId,
                    TaxBase = it.TaxBase.HasValue ? (decimal?)Math.Abs(AccMoney.Round(it.TaxBase.Value)) : null,
                    Description = it.Description
                });
            }
            if (net != 0)
            {
                // Example: with 0.01 more debit than credit and a 0.05 tolerance, one 0.01 credit
                // goes to the rounding account; a 0.10 gap, or a blank rounding account, throws
                // instead.
                if (Math.Abs(net) > roundingTolerance || string.IsNullOrWhiteSpace(roundingAccount))
                    throw new AccPostingException(string.Format("{0} {1} does not add up: its amounts are {2:0.00} out.", batch.DocType, batch.DocKey, net));
                postLines.Add(new AccEntryLine
                {
                    AccountNumber = roundingAccount,
                    Debit = net < 0 ? -net : 0,
                    Credit = net > 0 ? net : 0,
                    Description = "Rounding"
                });
            }
            // Also throws when every item netted to zero, so an empty batch is never returned.
            if (postLines.Count == 0)
                throw new AccPostingException(string.Format("{0} {1} has no amounts to post.", batch.DocType, batch.DocKey));
            // Lines are added only after every check passes, so a throw leaves the batch
            // untouched.
            batch.Lines.AddRange(postLines);
        }
    }
}
