/*
 * Holds a decoded licence check response in LicenseInfo and the state worked out from it in
 * LicenseState, and turns that state into a notice title and text for the user. The notice reads
 * Info for the overdue status, message and dates. It reads the Disabled key set for the
 * switched-off list, which it matches against this branch's active module names when the database
 * answers. LicenseCheckResult wraps one check's outcome: skipped, done with a state, or failed
 * with an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia.Licensing
{
    /// Everything the license check response carries, decoded, so the application can answer
    /// for the branch without reaching the license server.
    public class LicenseInfo
    {
        public int V { get; set; }                       // envelope version
        public Guid BranchId { get; set; }
        public string ClientNumber { get; set; }
        public string ClientName { get; set; }
        public string Status { get; set; }
        public int Stage { get; set; }
        public string StageName { get; set; }
        public bool MustAcknowledge { get; set; }
        public string Message { get; set; }
        public int DaysOverdue { get; set; }
        public decimal AmountOwed { get; set; }
        public DateTime? OldestUnpaid { get; set; }
        public List<string> Disabled { get; set; }        // module KEYS (see note below)
        public List<string> OfflineDisable { get; set; }  // module KEYS to disable if the renewal lapses
        public DateTime IssuedUtc { get; set; }
        public DateTime ValidUntilUtc { get; set; }
        public DateTime GraceUntilUtc { get; set; }
    }

    /// <summary>
    /// What the licensing module has worked out about the branch right now.
    ///
    /// The server sends module KEYS: stable names that name the same module here as in the
    /// branch's own module list.
    /// </summary>
    public class LicenseState
    {
        public LicensePhase Phase { get; set; }
        public LicenseInfo Info { get; set; }
        public string Problem { get; set; }          // why Phase is Invalid, for the log

        /// <summary>
        /// Starts empty; lookups ignore case, so a key "stock" matches a module named "Stock" in
        /// SwitchedOffHere.
        /// </summary>
        public HashSet<string> Disabled { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // ----- What the user is told, if anything -----
        // This is the display layer only. What is switched off does not depend on it.
        public bool IsOverdue { get { return Info != null && Info.Status == "Overdue"; } }
        /// <summary>
        /// Overdue raises a notice whatever the phase; Unverified or Lapsed raise one whatever Info
        /// says.
        /// </summary>
        public bool HasNotice { get { return IsOverdue || Phase == LicensePhase.Unverified || Phase == LicensePhase.Lapsed; } }

        /// <summary>
        /// Tested in order, so an overdue account titles the notice even while the phase is also
        /// Unverified or Lapsed; the last line is reached only when HasNotice is false.
        /// </summary>
        public string NoticeTitle
        {
            get
            {
                if (IsOverdue) return Info.StageName ?? "Account overdue";
                if (Phase == LicensePhase.Lapsed) return "License could not be renewed";
                if (Phase == LicensePhase.Unverified) return "License check outstanding";
                return "Melvinix license";
            }
        }

        /// <summary>
        /// Up to three paragraphs separated by blank lines: the overdue message, the
        /// unreachable-server text, then the switched-off list. Example: overdue with message "Pay
        /// now", Phase Lapsed, one key matching module "Stock" gives "Pay now", blank, server text,
        /// blank, "Switched off: Stock". Each read queries the module list again.
        /// </summary>
        public string NoticeText
        {
            get
            {
                var text = new System.Text.StringBuilder();

                if (IsOverdue && !string.IsNullOrWhiteSpace(Info.Message))
                    text.AppendLine(Info.Message);

                if (Phase == LicensePhase.Unverified || Phase == LicensePhase.Lapsed)
                {
                    if (text.Length > 0) text.AppendLine();
                    // Dates are shown in local time with the current culture's month abbreviation.
                    text.AppendLine("Melvinix could not reach the Melvinix License Server since " + Info.IssuedUtc.ToLocalTime().ToString("dd MMM yyyy") + ". Please make sure this PC has internet access.");
                    // Only Unverified gets the warning about the grace date; Lapsed gets the
                    // unreachable-server line alone.
                    if (Phase == LicensePhase.Unverified)
                        text.AppendLine("Some modules will be switched off on " + Info.GraceUntilUtc.ToLocalTime().ToString("dd MMM yyyy") + " if the license can't be renewed.");
                }

                var disabled = SwitchedOffHere();
                if (disabled.Count > 0)
                {
                    text.AppendLine();
                    text.AppendLine("Switched off: " + string.Join(", ", disabled));
                }

                // Drops the newline left by the last AppendLine; with nothing to say the result is
                // an empty string.
                return text.ToString().TrimEnd();
            }
        }

        /// <summary>
        /// The disabled keys, in the words this branch's own module list uses, sorted.
        /// </summary>
        private List<string> SwitchedOffHere()
        {
            if (Disabled.Count == 0) return new List<string>();

            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The first ToList pulls active names into memory, so trimming and the set's
                    // case-insensitive lookup run in .NET, not SQL. Keys matching no active module
                    // are left out, and the result is sorted in the current culture's order.
                    return db.Modules
                             .Where(m => m.Active)
                             .Select(m => m.Name)
                             .ToList()
                             .Select(n => n.Trim())
                             .Where(n => Disabled.Contains(n))
                             .OrderBy(n => n)
                             .ToList();
                }
            }
            catch (Exception)
            {
                // No database to translate into: show the keys themselves.
                return Disabled.OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Info stays null, so IsOverdue and HasNotice are both false.
        /// </summary>
        internal static LicenseState NoLicense()
        {
            return new LicenseState { Phase = LicensePhase.None };
        }

        internal static LicenseState Invalid(string why)
        {
            return new LicenseState { Phase = LicensePhase.Invalid, Problem = why };
        }
    }

    /// <summary>What a license check came back with - for whoever triggered it.</summary>
    public class LicenseCheckResult
    {
        public bool Called { get; private set; }    // false when there was nothing to call
        public bool Success { get; private set; }
        public string Error { get; private set; }
        public LicenseState State { get; private set; }

        /// <summary>
        /// State is null here and in Failed; only Done carries one.
        /// </summary>
        internal static LicenseCheckResult Skipped() { return new LicenseCheckResult { Success = true }; }
        internal static LicenseCheckResult Done(LicenseState s) { return new LicenseCheckResult { Called = true, Success = true, State = s }; }
        internal static LicenseCheckResult Failed(string e) { return new LicenseCheckResult { Called = true, Success = false, Error = e }; }
    }
}
