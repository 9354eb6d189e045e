/*
 * Holds session-wide sign-in values and tax types in static properties, and recognises loyalty
 * voucher part numbers. The Items array is the one list that IsItem checks in memory and that
 * SqlList and NotItemSql turn into an SQL filter, so an identifier added there is recognised by
 * both.
 */
namespace EldaRia
{
    /// <summary>
    /// Per-sign-in session context.
    ///
    /// UserName: who is signed in.
    /// ThisPeriod: the current trading period.
    /// </summary>
    public static class AppSession
    {
        public static string UserName { get; set; }
        public static string ThisPeriod { get; set; }
        public static string TillName { get; set; }
        /// <summary>This processor as the backoffice sees it.</summary>
        public static string ProcessorID { get; set; }

        /// <summary>The tax types known to this session.</summary>
        public static System.Collections.Generic.List<TaxType> TaxTypes { get; set; }
            = new System.Collections.Generic.List<TaxType>();
    }

    /// <summary>A tax rate: its name, percentage and posting account.</summary>
    public class TaxType
    {
        /// <summary>Tax type name.</summary>
        public string TType { get; set; }
        /// <summary>The rate as a percentage.</summary>
        public float Percentage { get; set; }
        /// <summary>Posting account.</summary>
        public string AccountNumber { get; set; }
    }

    /// <summary>
    /// Part-number identification for the store's reward-exchange lines: one voucher item
    /// per loyalty community.
    /// </summary>
    public static class LoyaltyRedemption
    {
        public const string MyBonusItem = "MBRED";
        public const string AgriBonusItem = "ABRED";

        /// <summary>
        /// Entries must stay upper case: NotItemSql compares them with the upper-cased column, so a
        /// lower-case entry would match in IsItem but never in SQL.
        /// </summary>
        static readonly string[] Items = { MyBonusItem, AgriBonusItem };

        /// <summary>The voucher item a community's exchange lines use - "" for a community
        /// with no item defined.</summary>
        public static string ItemFor(string communityId)
        {
            // Null becomes "" and the id is trimmed and upper-cased, so " mybo" gives MyBonusItem;
            // any unknown id falls through to "".
            switch ((communityId ?? "").Trim().ToUpperInvariant())
            {
                case "MYBO": return MyBonusItem;
                case "AGRI": return AgriBonusItem;
                default: return "";
            }
        }

        public static bool IsItem(string partNumber)
        {
            // Because of trimming and the case-insensitive match, " mbred " counts as an item;
            // null or blank never does, since no entry is empty.
            string part = (partNumber ?? "").Trim();
            return System.Linq.Enumerable.Any(Items, (i) => string.Equals(i, part, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The defined identifiers quoted for an SQL IN list - they are compile-time
        /// constants, never user input.</summary>
        public static string SqlList
        {
            // Yields "'MBRED', 'ABRED'", in array order.
            get { return string.Join(", ", System.Linq.Enumerable.Select(Items, (i) => "'" + i + "'")); }
        }

        /// <summary>A predicate excluding identified lines while keeping NULL/blank
        /// part-numbers.</summary>
        public static string NotItemSql(string partColumn)
        {
            // ISNULL turns NULL into '', which is not in the list, so NULL and blank parts pass
            // the filter; trimming and UPPER mirror IsItem's matching.
            return "UPPER(LTRIM(RTRIM(ISNULL(" + partColumn + ", '')))) NOT IN (" + SqlList + ")";
        }
    }
}
