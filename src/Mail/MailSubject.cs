/*
 * Finds the account key and invoice, quote or docket references in mail subjects, and builds reply
 * subjects that carry the key. Every reader first runs StripPrefixes so reply and forward markers
 * cannot hide a key. It then applies one of the compiled patterns and turns a match into an
 * upper-cased type and account through Result. ForReply builds its tag with Prefix and checks it
 * with TryParseLeading, so what it writes is what TryParseLeading reads back. Only read-only
 * patterns are held, so calls need no order.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EldaRia.Mail
{
    /// <summary>
    /// The mail thread key: a customer/supplier mail subject opens with <c>C</c> or <c>S</c>,
    /// an optional slash and then the account number, e.g. <c>C0831/Reorder</c>,
    /// <c>C0831 Reorder</c>. Replies chain the same subject forward (<c>RE: C0831/Reorder</c>),
    /// so matching has to tolerate reply/forward prefixes, nested prefixes and keys further on
    /// in the subject.
    /// </summary>
    public static class MailSubject
    {
        /// <summary>
        /// Result upper-cases the type letter, so parsed types compare equal to these constants.
        /// </summary>
        public const string Customer = "C";
        public const string Supplier = "S";

        /// <summary>
        /// Reply/forward markers that can precede the key (even several stacked), as well as
        /// short bracketed tags.
        /// </summary>
        private static readonly Regex Prefixes = new Regex(
            @"^\s*(?:(?:re|fw|fwd|aw|wg|sv|vs|antw|doorst|tr|rv|enc)\s*(?:\[\d+\]|\(\d+\))?\s*:\s*|\[[^\]]{1,30}\]\s*)+",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// The key at the very start: a type letter, an optional slash, then up to three letters
        /// followed by 1-15 digits. The match stops at the end of the digit run.
        /// </summary>
        private static readonly Regex AtStart = new Regex(
            @"^([CS])\s*/?\s*([A-Z]{0,3}\d{1,15})(?!\d)",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// The key anywhere: requiring at least three digits stops us matching an ordinary word
        /// that happens to start with one of the letters, and the lookbehind/ahead keeps longer
        /// runs of letters and digits out.
        /// </summary>
        private static readonly Regex Anywhere = new Regex(
            @"(?<![A-Za-z0-9])([CS])([A-Z]{0,3}\d{3,15})(?![A-Za-z0-9])",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Document references that may sit in the same subject: I = invoice, Q = quote,
        /// J = docket. The type letter may be followed by up to three letters and then 4-15
        /// digits, so <c>I4648</c> counts.
        /// </summary>
        private static readonly Regex Documents = new Regex(
            @"(?<![A-Za-z0-9])([IQJ])([A-Z]{0,3}\d{4,15})(?![A-Za-z0-9])",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Everything after the reply/forward markers. Stacked prefixes can also be bracketed
        /// the way ticket systems do it, so a short bracketed tag is treated as a prefix too.
        /// </summary>
        public static string StripPrefixes(string subject)
        {
            if (string.IsNullOrEmpty(subject)) return "";
            // The anchored, repeating pattern removes stacked markers in one pass: "RE: FW:
            // [Ticket 12] C0831/Reorder" becomes "C0831/Reorder", but a marker with no colon, as
            // in "Re C0831", stays.
            return Prefixes.Replace(subject, "").Trim();
        }

        /// <summary>Type + account from a subject that BEGINS with the key (after reply stripping).</summary>
        public static bool TryParseLeading(string subject, out string linkType, out string accountNumber)
        {
            // One digit is enough at the start, so "C5 call back" gives C and 5. A run of more
            // than fifteen digits gives no match, since the lookahead rejects every shorter cut.
            return Result(AtStart.Match(StripPrefixes(subject)), out linkType, out accountNumber);
        }

        /// <summary>
        /// Every account key found anywhere in the subject, leading one first, each at most once.
        /// </summary>
        public static List<KeyValuePair<string, string>> Candidates(string subject)
        {
            List<KeyValuePair<string, string>> found = new List<KeyValuePair<string, string>>();
            string stripped = StripPrefixes(subject);

            string linkType, accountNumber;
            // The leading key goes first; unlike Anywhere, it allows a space or slash after the
            // letter and fewer than three digits.
            if (Result(AtStart.Match(stripped), out linkType, out accountNumber))
                found.Add(new KeyValuePair<string, string>(linkType, accountNumber));

            foreach (Match match in Anywhere.Matches(stripped))
            {
                if (!Result(match, out linkType, out accountNumber)) continue;
                KeyValuePair<string, string> key = new KeyValuePair<string, string>(linkType, accountNumber);
                // KeyValuePair equality compares type and account, both upper-cased by Result, so
                // the C0831 of "C0831/Reorder", found by both patterns, appears once.
                if (!found.Contains(key)) found.Add(key);
            }
            return found;
        }

        /// <summary>Invoice/quote/docket references (upper cased, de-duplicated) found in the subject.</summary>
        public static List<string> DocumentNumbers(string subject)
        {
            List<string> found = new List<string>();
            foreach (Match match in Documents.Matches(StripPrefixes(subject)))
            {
                // Holds the whole reference, letter and digits, upper-cased, so "i4648, I4648"
                // yields one entry, I4648.
                string number = (match.Groups[1].Value + match.Groups[2].Value).ToUpperInvariant();
                if (!found.Contains(number)) found.Add(number);
            }
            return found;
        }

        /// <summary>The tag that opens an outgoing subject, e.g. <c>Prefix("C","0831")</c> is <c>C0831/</c>.</summary>
        public static string Prefix(string linkType, string accountNumber)
        {
            // Prefix("c", " 0831 ") also gives C0831/, since type and account are trimmed and the
            // type upper-cased.
            return NormaliseType(linkType) + (accountNumber ?? "").Trim() + "/";
        }

        /// <summary>
        /// The subject a reply should use: the original one, reply prefixes lifted off and put
        /// back once, with <paramref name="linkType"/>/<paramref name="accountNumber"/>'s tag in
        /// front — unless that very key already leads. Keeping the original text is what stops
        /// customers seeing <c>RE: C####/RE: C####/RE: ...</c> every time they reply to us.
        /// </summary>
        public static string ForReply(string originalSubject, string linkType, string accountNumber)
        {
            string core = StripPrefixes(originalSubject);

            if (!string.IsNullOrWhiteSpace(linkType) && !string.IsNullOrWhiteSpace(accountNumber))
            {
                string existingType, existingAccount;
                // Type and account are compared ignoring case, so a core already led by c0831 is
                // not tagged again for C and 0831.
                bool alreadyLeads = TryParseLeading(core, out existingType, out existingAccount)
                    && existingType == NormaliseType(linkType)
                    && string.Equals(existingAccount, accountNumber.Trim(), System.StringComparison.OrdinalIgnoreCase);

                // Type C, account 0900 and original "RE: C0831/Reorder" give core
                // "C0900/C0831/Reorder" and the reply "RE: C0900/C0831/Reorder".
                if (!alreadyLeads) core = Prefix(linkType, accountNumber) + core;
            }
            // Exactly one RE: goes back, whatever markers the original had; with no type or
            // account the stripped subject is used as is.
            return "RE: " + core;
        }

        public static string NormaliseType(string linkType)
        {
            return (linkType ?? "").Trim().ToUpperInvariant();
        }

        /// <summary>
        /// On a failed match both outputs are null. Otherwise group 1 is the type letter and group
        /// 2 the account, both upper-cased invariantly so later comparisons ignore the sender's
        /// case.
        /// </summary>
        private static bool Result(Match m, out string linkType, out string accountNumber)
        {
            linkType = null;
            accountNumber = null;
            if (!m.Success) return false;

            linkType = m.Groups[1].Value.ToUpperInvariant();
            accountNumber = m.Groups[2].Value.ToUpperInvariant();
            return true;
        }
    }
}
