/*
 * Builds the readiness checklist for ledger processing and saves the ledger start date. Check
 * reads the configuration, chart, tax types, financial years and periods, bank books, tender
 * accounts, inventory group accounts, journal descriptions, opening batches and users. It turns
 * each finding into an AccSetupCheckRow through Add, so rows come out in the order the checks run.
 * The chart is loaded once into a trimmed, case-insensitive dictionary that AccountProblem uses
 * for every account reference. The start date read at the top drives the tax, period and journal
 * checks. SaveCutoverDate refuses to change that date once any batch exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;

namespace EldaRia.Accounting
{
    /// <summary>The area of the setup a check row belongs to.</summary>
    public enum AccSetupStep { StartDate, Periods, Chart, DefaultAccounts, Banks, Tax, InventoryGroups, Users, Journals, OpeningBalances }

    /// <summary>
    /// One configuration item and where to set it.
    /// </summary>
    public sealed class AccSetupCheckRow
    {
        public AccSetupStep Step { get; set; }
        public string Item { get; set; }
        public bool Ok { get; set; }
        /// <summary>True when the item must be set before processing runs; false when only some
        /// transactions need it (for example a bank book for cash sales).</summary>
        public bool Required { get; set; }
        public string Detail { get; set; }

        /// <summary>
        /// A passing row is "OK" whatever Required says; a failing row is "Missing" when required
        /// and "Recommended" otherwise.
        /// </summary>
        public string Status
        {
            get { return Ok ? "OK" : (Required ? "Missing" : "Recommended"); }
        }
    }

    /// <summary>
    /// Checks an existing ERP database against what processing needs: the chart, tax types, years,
    /// periods, bank books, tender accounts, inventory group accounts and master users.
    /// </summary>
    public static class AccSetupWizard
    {
        /// <summary>The tenders that must have an account before processing runs.</summary>
        public static readonly string[] RequiredTenders =
        {
            "Cash", "Cheque", "CreditCard", "BankTransfer"
        };

        /// <summary>
        /// A failed check is recorded as a row with Ok false rather than stopping the run, so the
        /// caller sees every gap at once.
        /// </summary>
        public static List<AccSetupCheckRow> Check()
        {
            var rows = new List<AccSetupCheckRow>();
            // A missing configuration row is replaced by an empty one, so the checks below report
            // missing values instead of dereferencing null.
            AccConfigInfo config = AccSetupDL.GetConfig() ?? new AccConfigInfo();
            // Account numbers that differ only in case or surrounding spaces collapse to one
            // entry, the first one listed, so ToDictionary cannot fail on duplicates. Every lookup
            // elsewhere must trim the number the same way.
            Dictionary<string, AccAccountRow> accounts = AccSetupDL.ListAccounts()
                .GroupBy(a => a.AccountNumber.Trim(), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

            // The time part is dropped because the tax, year and period comparisons all work on
            // whole days.
            DateTime? cutover = config.CutoverDate == null ? (DateTime?)null : config.CutoverDate.Value.Date;
            Add(rows, AccSetupStep.StartDate, "Start date (cutover)", cutover != null,
                true, cutover == null
                    ? "Set the date the new GL starts. Documents before it are not posted; opening balances are at that date."
                    : "The new GL starts on " + cutover.Value.ToString("yyyy-MM-dd")
                      + "; documents from then on are posted.");
            // Only 1 or 2 passes; 0, 3 or any other value makes this required row fail.
            Add(rows, AccSetupStep.StartDate, "VAT period",
                config.VatPeriodMonths == 1 || config.VatPeriodMonths == 2, true,
                config.VatPeriodMonths == 1 || config.VatPeriodMonths == 2
                    ? "VAT returns every " + config.VatPeriodMonths + " month(s)."
                    : "Set the VAT period (1 or 2 months) in Accounting Settings.");

            // The chart and its roles.
            Add(rows, AccSetupStep.Chart, "Chart of accounts", accounts.Count > 0, true,
                accounts.Count > 0 ? accounts.Count + " accounts." : "The chart of accounts is empty.");
            // A role passes when at least one active account carries that control type, and every
            // match is listed. For example, two active BANK accounts give one OK row naming both.
            foreach (var role in new[]
            {
                new { Type = "DEBTORS", Name = "Debtors control account" },
                new { Type = "CREDITORS", Name = "Creditors control account" },
                new { Type = "VAT", Name = "VAT control account" },
                new { Type = "INVENTORY", Name = "Inventory control account" },
                new { Type = "BANK", Name = "Bank account" },
            })
            {
                List<AccAccountRow> found = accounts.Values
                    .Where(a => string.Equals(a.ControlType, role.Type, StringComparison.OrdinalIgnoreCase) && a.Active)
                    .ToList();
                Add(rows, AccSetupStep.Chart, role.Name, found.Count > 0, true,
                    found.Count > 0
                        ? string.Join(", ", found.Select(a => a.AccountNumber + " " + a.Name))
                        : "No active account is marked as " + role.Type.ToLowerInvariant() + " in the chart.");
            }

            // Default accounts used when a transaction names none.
            foreach (KeyValuePair<string, string> setting in AccSetupDL.ConfigAccounts(config))
            {
                // Only the setting keyed "Services rendered" is optional; a failure on any other
                // default account is a required row.
                bool optional = setting.Key == "Services rendered";
                string problem = AccountProblem(accounts, setting.Value);
                if (problem == null)
                {
                    // The four control settings must also point at an account with the matching
                    // control type. For example, "VAT control" set to a postable BANK account
                    // fails with the control message. This is checked only after AccountProblem
                    // found nothing, so the indexer below cannot miss.
                    string controlType = ControlTypeFor(setting.Key);
                    AccAccountRow account = accounts[setting.Value.Trim()];
                    if (controlType != null
                        && !string.Equals(account.ControlType, controlType, StringComparison.OrdinalIgnoreCase))
                    {
                        problem = "must be the account marked as " + controlType.ToLowerInvariant() + " control";
                    }
                }
                // The name lookup runs only when problem is null, which guarantees the trimmed
                // number is in the dictionary. A blank setting shows "Not set" in place of
                // AccountProblem's lower-case text.
                Add(rows, AccSetupStep.DefaultAccounts, setting.Key, problem == null, !optional,
                    problem == null
                        ? setting.Value.Trim() + " " + accounts[setting.Value.Trim()].Name
                        : (string.IsNullOrWhiteSpace(setting.Value) ? "Not set" : setting.Value.Trim() + ": " + problem)
                          + (optional ? " (only needed once non-stock or service lines are sold)" : ""));
            }

            // Standard-rated VAT on the two dates that matter: the start date and today.
            List<AccTaxTypeRow> taxes = AccSetupDL.ListTaxTypes();
            // The start date (today when none is set) and today are both checked. Distinct
            // collapses them when they are the same day, so a ledger starting today gets a single
            // standard-rate row.
            foreach (DateTime date in new[] { cutover ?? DateTime.Today, DateTime.Today }.Distinct())
            {
                AccTaxTypeRow standard = TaxOn(taxes, "STANDARD", date);
                Add(rows, AccSetupStep.Tax, "Standard VAT on " + date.ToString("yyyy-MM-dd"), standard != null, true,
                    standard != null
                        ? standard.Name + " at " + standard.Rate.ToString("0.##") + "%"
                        : "No standard-rated tax type is in force on that date.");
            }
            // Zero-rated VAT is only recommended and is checked on the start date alone.
            AccTaxTypeRow zero = TaxOn(taxes, "ZERO", cutover ?? DateTime.Today);
            Add(rows, AccSetupStep.Tax, "Zero-rated VAT", zero != null, false,
                zero != null ? zero.Name : "Needed only for zero-rated sales or purchases.");
            foreach (AccTaxTypeRow tax in taxes)
            {
                string problem = AccountProblem(accounts, tax.InputAccount);
                // Tax types with no input account are skipped. Only a named account that is
                // missing, inactive or not postable adds a required failing row.
                if (problem != null && !string.IsNullOrWhiteSpace(tax.InputAccount))
                {
                    Add(rows, AccSetupStep.Tax, "Tax type " + tax.Name, false, true,
                        "Its account " + tax.InputAccount + ": " + problem);
                }
            }

            // Financial years and periods: the cutover day, and up to today.
            List<AccFinYearRow> years = AccSetupDL.ListYears();
            // Without a start date the range is today alone. With a future start date, lastDay
            // equals firstDay, so the "up to today" row below is skipped.
            DateTime firstDay = cutover ?? DateTime.Today;
            DateTime lastDay = DateTime.Today > firstDay ? DateTime.Today : firstDay;
            AccFinYearRow opening = years.FirstOrDefault(y => y.StartDate.Date <= firstDay && y.EndDate.Date >= firstDay);
            Add(rows, AccSetupStep.Periods, "Financial year of the start date", opening != null, true,
                opening != null
                    ? opening.Name + " (" + opening.StartDate.ToString("yyyy-MM-dd") + " to "
                      + opening.EndDate.ToString("yyyy-MM-dd") + ")"
                    : "Create the financial year that contains " + firstDay.ToString("yyyy-MM-dd") + ".");
            DateTime? notCovered = FirstUncoveredDay(years, firstDay, lastDay);
            if (lastDay > firstDay)
            {
                Add(rows, AccSetupStep.Periods, "Financial years up to today", notCovered == null, true,
                    notCovered == null
                        ? "Every day from the start date to today is in a financial year."
                        : "No financial year contains " + notCovered.Value.ToString("yyyy-MM-dd") + ".");
            }
            // The period lookup needs the opening year's Id, so it runs only when that year was
            // found; otherwise only the failed year row shows.
            if (opening != null)
            {
                AccPeriodRow period = AccSetupDL.ListPeriods(opening.Id)
                    .FirstOrDefault(p => p.StartDate.Date <= firstDay && p.EndDate.Date >= firstDay);
                // The status is compared as text with the enum name, so it passes only when the
                // stored value equals "Open" exactly, case included.
                Add(rows, AccSetupStep.Periods, "Period of the start date is open",
                    period != null && period.Status == AccPeriodStatus.Open.ToString(), true,
                    period != null
                        ? "Period " + period.PeriodNo + " is " + period.Status + "."
                        : "The year has no period for that date.");
            }

            // Bank and cash books, and the receipt tenders.
            List<AccBankAccountRow> banks = AccBank.ListBankAccounts(true);
            Add(rows, AccSetupStep.Banks, "Bank and cash books", banks.Count > 0, true,
                banks.Count > 0
                    ? string.Join(", ", banks.Select(b => b.Name + " (" + b.AccountNumber + ")"))
                    : "Add at least the main bank account.");
            // Both zero and several default books fail, because the count must be exactly one.
            Add(rows, AccSetupStep.Banks, "Default bank book",
                banks.Count(b => b.IsDefault) == 1, true,
                banks.Count(b => b.IsDefault) == 1
                    ? banks.First(b => b.IsDefault).Name
                    : "Mark exactly one active book as the default.");
            // AccountProblem runs twice for each failing book, once to filter and once for the
            // message. Books whose account is usable add no row.
            foreach (AccBankAccountRow bank in banks.Where(b => AccountProblem(accounts, b.AccountNumber) != null))
            {
                Add(rows, AccSetupStep.Banks, "Book " + bank.Name, false, true,
                    "Its account " + bank.AccountNumber + ": " + AccountProblem(accounts, bank.AccountNumber));
            }
            List<AccTenderAccountRow> tenders = AccSetupDL.ListTenderAccounts();
            foreach (string tender in AccSetupDL.Tenders)
            {
                // Only the row with a blank branch code counts, so branch-specific tender accounts
                // do not satisfy this check. The tender name is matched with case-sensitive
                // equality.
                AccTenderAccountRow row = tenders.FirstOrDefault(t => t.Tender == tender && string.IsNullOrWhiteSpace(t.BranchCode));
                string problem = row == null ? "Not set" : AccountProblem(accounts, row.AccountNumber);
                // Testing the tender against RequiredTenders sets the required flag. A failure on
                // any other tender gets the extra note below instead.
                bool required = StringExtension.Contains(RequiredTenders, tender);
                Add(rows, AccSetupStep.Banks, "Receipt tender " + tender, problem == null, required,
                    problem == null ? row.AccountNumber.Trim() + " " + accounts[row.AccountNumber.Trim()].Name
                                    : problem + (required ? "" : " (only needed when this tender is used)"));
            }

            // Inventory groups.
            List<AccInventoryGroupAccountRow> groups = AccSetupDL.ListInventoryGroupAccounts();
            // own counts the account slots a group fills itself, usable or not. For example, four
            // groups where one sets sales and inventory give own = 2.
            int own = 0;
            foreach (AccInventoryGroupAccountRow group in groups)
            {
                foreach (var slot in new[]
                {
                    new { Name = "sales", No = group.SalesAccount },
                    new { Name = "cost of sales", No = group.CostOfSalesAccount },
                    new { Name = "inventory", No = group.InventoryAccount },
                })
                {
                    // A blank slot falls back to the default accounts, so it is neither counted
                    // nor checked.
                    if (string.IsNullOrWhiteSpace(slot.No)) continue;
                    own++;
                    string problem = AccountProblem(accounts, slot.No);
                    if (problem != null)
                    {
                        Add(rows, AccSetupStep.InventoryGroups, "Group " + group.InventoryGroup, false, true,
                            "Its " + slot.Name + " account " + slot.No + ": " + problem);
                    }
                }
            }
            // The summary row is added only when no group produced a failing row, so any group
            // problem replaces it rather than appearing beside it.
            if (rows.All(r => r.Step != AccSetupStep.InventoryGroups))
            {
                Add(rows, AccSetupStep.InventoryGroups, "Inventory group accounts", true, false,
                    groups.Count + " groups; " + own + " own accounts set, the rest post to the default sales,"
                    + " cost of sales and inventory accounts.");
            }

            // Journal descriptions from the start date, and the master users safe users need.
            DateTime since = JournalCheckFrom(config);
            // The start comes from JournalCheckFrom, so only descriptions from the start date, or
            // from the last year, are checked.
            List<AccJournalDescriptionCheckRow> journals = AccSetupDL.CheckJournalDescriptions(since);
            // At most five failing descriptions are named, followed by ", ..." when there are
            // more. For example, 7 bad out of 40 lists five and then the ellipsis.
            List<AccJournalDescriptionCheckRow> bad = journals.Where(j => j.HasProblem).ToList();
            Add(rows, AccSetupStep.Journals, "Journal descriptions since " + since.ToString("yyyy-MM-dd"),
                bad.Count == 0, true,
                bad.Count == 0
                    ? journals.Count + " descriptions, all can post."
                    : bad.Count + " of " + journals.Count + " cannot post: "
                      + string.Join(", ", bad.Take(5).Select(j => j.JournalType + " " + j.Description))
                      + (bad.Count > 5 ? ", ..." : ""));
            // When no result row comes back, FirstOrDefault yields 0, which reads as no opening
            // batch. Only batches typed "OPENING" count.
            int openingBatches = Convert.ToInt32(
                AccSql.Query<CountRow>("SELECT COUNT(*) AS N FROM dbo.AccBatch WHERE BatchType = @Type;",
                    new { Type = "OPENING" })
                    .Select(c => c.N).FirstOrDefault());
            Add(rows, AccSetupStep.OpeningBalances, "Opening balances", openingBatches > 0, false,
                openingBatches > 0
                    ? "Posted."
                    : "Post the trial balance at the start date, so the balance sheet starts from the old books' balances.");

            // Inactive users are dropped first, so an inactive master satisfies neither user
            // check.
            List<AccUserRightsInfo> users = AccSetupDL.ListUsers().Where(u => u.IsActive).ToList();
            Add(rows, AccSetupStep.Users, "An active master user", users.Any(u => u.IsMaster), true,
                users.Any(u => u.IsMaster)
                    ? string.Join(", ", users.Where(u => u.IsMaster).Select(u => u.UserName))
                    : "Make at least one active user a master user.");
            // A master counts as able to process even without AllowProcessing. The detail always
            // gives the count, and the row fails only when it is zero.
            Add(rows, AccSetupStep.Users, "Users who may process", users.Any(u => u.AllowProcessing || u.IsMaster), true,
                users.Count(u => u.AllowProcessing || u.IsMaster) + " user(s) may run GL Processing.");
            return rows;
        }

        /// <summary>
        /// The checks read from this date, so an old backlog (before the start date)
        /// does not block a clean take-over.
        /// </summary>
        public static DateTime JournalCheckFrom(AccConfigInfo config)
        {
            // Without a start date, or with one still in the future, checks read from one year
            // before today; otherwise they read from the start date with its time part dropped.
            var deflt = DateTime.Today.AddYears(-1);
            return config == null || config.CutoverDate == null || config.CutoverDate.Value.Date > DateTime.Today
                ? deflt : config.CutoverDate.Value.Date;
        }

        /// <summary>
        /// Saves the new GL start date. Once anything has been posted the dates of old documents
        /// would be ambiguous, so the date may only be set while no batch exists.
        /// </summary>
        public static void SaveCutoverDate(DateTime date)
        {
            // The read, the batch check and the update share one scope. Complete is reached only
            // after exactly one row was updated; an exception or the early return leaves without
            // calling it.
            using (AccSetupDL.OwnScope scope = AccSetupDL.NewScope())
            using (SqlConnection con = AccSql.Open())
            {
                // Reads the same lowest-ID configuration row that the update below targets.
                object current = AccSql.Scalar(con, "SELECT TOP 1 CutoverDate FROM dbo.AccConfig ORDER BY ID;");
                // Saving the date already stored returns before the batch check, so repeating the
                // current date still works after posting has begun.
                if (current != null && current != DBNull.Value && Convert.ToDateTime(current).Date == date.Date) return;
                // Any batch at all, of any type, blocks the change.
                if (AccSql.Scalar(con, "SELECT TOP 1 1 FROM dbo.AccBatch;") != null)
                {
                    throw new AccSetupException("Documents have already been posted to the GL, so the start date can no longer change.");
                }
                // Only the lowest-ID row is updated. Zero rows affected means the table is empty,
                // which raises the error.
                if (AccSql.Execute(con, "UPDATE dbo.AccConfig SET CutoverDate = @Date WHERE ID = (SELECT MIN(ID) FROM dbo.AccConfig);",
                    new { Date = date.Date }) != 1)
                {
                    throw new AccSetupException("There is no accounting configuration row (AccConfig).");
                }
                scope.Complete();
            }
        }

        private static void Add(List<AccSetupCheckRow> rows, AccSetupStep step, string item, bool ok, bool required, string detail)
        {
            // Rows keep the order of the Add calls, which is the order the checks run.
            rows.Add(new AccSetupCheckRow { Step = step, Item = item, Ok = ok, Required = required, Detail = detail });
        }

        /// <summary>Why an account number is not usable for posting; null when it is fine.</summary>
        private static string AccountProblem(Dictionary<string, AccAccountRow> accounts, string accountNumber)
        {
            // The rules are tried in order and the first failure wins: blank, absent from the
            // chart, inactive, then not postable. For example, an account that is both inactive
            // and not postable reports only "inactive".
            if (string.IsNullOrWhiteSpace(accountNumber)) return "not set";
            AccAccountRow account;
            if (!accounts.TryGetValue(accountNumber.Trim(), out account)) return "not in the chart of accounts";
            if (!account.Active) return "inactive";
            if (!account.Postable) return "not postable";
            return null;
        }

        /// <summary>
        /// Maps each control setting name to the control type its account must carry. Any other
        /// setting returns null, which skips that check.
        /// </summary>
        private static string ControlTypeFor(string setting)
        {
            switch (setting)
            {
                case "Debtors control": return "DEBTORS";
                case "Creditors control": return "CREDITORS";
                case "VAT control": return "VAT";
                case "Inventory control": return "INVENTORY";
                default: return null;
            }
        }

        /// <summary>
        /// Picks among tax types of the given class that are in force on the date, treating a null
        /// start or end as unbounded. The latest start wins and a null start counts as the
        /// earliest, so a dated newer rate beats an undated older one on days both cover.
        /// </summary>
        private static AccTaxTypeRow TaxOn(List<AccTaxTypeRow> taxes, string reportClass, DateTime date)
        {
            return taxes
                .Where(t => string.Equals(t.VatReportClass, reportClass, StringComparison.OrdinalIgnoreCase)
                             && (t.EffectiveFrom == null || t.EffectiveFrom.Value.Date <= date)
                             && (t.EffectiveTo == null || t.EffectiveTo.Value.Date >= date))
                .OrderByDescending(t => t.EffectiveFrom ?? DateTime.MinValue)
                .FirstOrDefault();
        }

        /// <summary>
        /// Walks forward a year at a time rather than a day at a time: each covering year moves the
        /// day to the day after its end. With one year covering days 1 to 365 and a range of days
        /// 100 to 400, the walk jumps to day 366, finds no year and returns 366. Null means every
        /// day is covered.
        /// </summary>
        private static DateTime? FirstUncoveredDay(List<AccFinYearRow> years, DateTime from, DateTime to)
        {
            DateTime day = from;
            while (day <= to)
            {
                // When years overlap, the first match in list order decides where the walk jumps.
                AccFinYearRow year = years.FirstOrDefault(y => y.StartDate.Date <= day && y.EndDate.Date >= day);
                if (year == null) return day;
                day = year.EndDate.Date.AddDays(1);
            }
            return null;
        }

        /// <summary>
        /// Receives the count through the N alias given in the opening-batch query.
        /// </summary>
        private sealed class CountRow
        {
            public int N { get; set; }
        }
    }
}
