/*
 * Reads and maintains the accounting set-up: the chart of accounts, financial years and periods,
 * tax types, the configuration row of standard accounts, tender and inventory-group accounts,
 * accounting users and journal templates. Each public method that writes follows the same pattern.
 * It checks what it can in memory, opens a transaction through NewScope and a connection through
 * AccSql.Open, re-checks against the database, writes, and calls Complete. Any broken rule throws
 * AccSetupException with a message for the user before Complete, so the transaction rolls back.
 * RequirePostableAccount, RequireControlType and DescribeConfiguredUse tie the sections together,
 * so an account that settings, tenders, tax types or inventory groups point at cannot be deleted,
 * deactivated or made unpostable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;

namespace EldaRia.Accounting
{
    /// <summary>
    /// The accounting set-up: the chart of accounts, the accounting years and periods, the tax
    /// types, the standard account of every operation, the tender accounts, the inventory group
    /// accounts, the journal templates and the accounting users.
    /// </summary>
    public static class AccSetupDL
    {
        /// <summary>The posting tender for money received in petty cash.</summary>
        public const string PettyCashTender = "PettyCash";

        /// <summary>Account numbers look like 1234/000: four digits, a slash, three digits.</summary>
        private static readonly Regex AccountNumberPattern = new Regex(@"^\d{4}/\d{3}$");

        /// <summary>The tenders taken at the till; each one has its own account per branch.</summary>
        public static readonly string[] Tenders =
        {
            "Cash", "Cheque", "CreditCard", "BankTransfer", "Voucher", "Loyalty", PettyCashTender
        };

        /// <summary>The kind of an account: a ledger account, a tax account or a bank account.</summary>
        public static readonly string[] SubTypes = { "LEDGER", "TAX", "BANK" };

        /// <summary>How the VAT report treats the postings that use a tax type.</summary>
        public static readonly string[] VatReportClasses = { "STANDARD", "ZERO", "EXEMPT" };

        /// <summary>
        /// Column list aliased to the AccAccountRow property names and shared by every query that
        /// returns an account, so each one maps the same way. A NULL sub type reads as LEDGER and a
        /// NULL active flag reads as 0, so such an account is treated as inactive and
        /// RequirePostableAccount rejects it.
        /// </summary>
        private const string AccountColumns =
            @"account_number AS AccountNumber, name AS Name, ISNULL(parent_account, '') AS ParentAccount,
            report_category_id AS ReportCategoryId, ISNULL(report_category, '') AS ReportCategory, account_type_id AS AccountTypeId,
            ISNULL(account_type, '') AS AccountType, ISNULL(sub_type, 'LEDGER') AS SubType, ISNULL(active, 0) AS Active,
            ISNULL(flags, '') AS Flags, postable AS Postable, control_type AS ControlType";

        #region Chart of accounts

        /// <summary>
        /// Returns the whole chart ordered by account number. Numbers that follow the 1234/000
        /// pattern all have the same width, so their string order equals their numeric order.
        /// </summary>
        public static List<AccAccountRow> ListAccounts()
        {
            return AccSql.Query<AccAccountRow>(
                "SELECT " + AccountColumns + " FROM dbo.AccAccount ORDER BY account_number;");
        }

        /// <summary>
        /// Exact-match lookup that returns null when no row matches. Unlike CreateAccount, it does
        /// not trim the number it is given.
        /// </summary>
        public static AccAccountRow GetAccount(string accountNumber)
        {
            return AccSql.Query<AccAccountRow>(
                "SELECT " + AccountColumns + " FROM dbo.AccAccount WHERE account_number = @Number;",
                new { Number = accountNumber }).FirstOrDefault();
        }

        /// <summary>
        /// The FinancialCategory of a type must equal that of the report category an account is
        /// placed in; CreateAccount and UpdateAccount both enforce this.
        /// </summary>
        public static List<AccAccountTypeRow> ListAccountTypes()
        {
            return AccSql.Query<AccAccountTypeRow>(
                @"SELECT id AS Id, name AS Name, description AS Description, financial_category AS FinancialCategory FROM dbo.AccAccountType ORDER BY id;");
        }

        /// <summary>
        /// Categories come back ordered by position and then name, and a missing level reads as 1.
        /// </summary>
        public static List<AccReportCategoryRow> ListReportCategories()
        {
            return AccSql.Query<AccReportCategoryRow>(
                @"SELECT id AS Id, code AS Code, name AS Name, parent_id AS ParentId,
                financial_category AS FinancialCategory, allow_removal AS AllowRemoval, allow_reparenting AS AllowReparenting,
                allow_accounts AS AllowAccounts, position AS Position, ISNULL(level, 1) AS Level
                FROM dbo.AccReportCategories ORDER BY position, name;");
        }

        /// <summary>
        /// The pattern is anchored at both ends, so "1234/000" passes while "123/000", "1234-000"
        /// and " 1234/000" fail. Null returns false instead of throwing. Without
        /// RegexOptions.ECMAScript, .NET's \d also matches non-Latin Unicode digits.
        /// </summary>
        public static bool IsValidAccountNumber(string accountNumber)
        {
            return accountNumber != null && AccountNumberPattern.IsMatch(accountNumber);
        }

        /// <summary>Creates an account; the number is checked against the chart, the parent and the report category before anything is written.</summary>
        public static void CreateAccount(AccAccountRow account)
        {
            // A null row is a programming error, so it gets ArgumentNullException rather than a
            // message for the user.
            if (account == null) throw new ArgumentNullException("account");

            // Every text field is trimmed before it is checked or stored, so stray spaces never
            // reach the key column or the parent link.
            string number = (account.AccountNumber ?? "").Trim();
            string name = (account.Name ?? "").Trim();
            string parent = (account.ParentAccount ?? "").Trim();
            // A blank sub type becomes LEDGER, and any other value is upper-cased, so "bank" is
            // accepted and stored as BANK.
            string subType = string.IsNullOrWhiteSpace(account.SubType) ? "LEDGER" : account.SubType.Trim().ToUpperInvariant();

            // These checks need no database, so they run before a transaction or connection is
            // opened.
            if (!IsValidAccountNumber(number))
                throw new AccSetupException("The account number must look like 1234/000.");
            if (name.Length == 0)
                throw new AccSetupException("The account needs a name.");
            if (name.Length > 255)
                throw new AccSetupException("The account name can be at most 255 characters.");
            if (!SubTypes.Contains(subType))
                throw new AccSetupException("The account kind must be LEDGER, TAX or BANK.");
            // Only a direct self-reference needs checking here. The parent must already exist and
            // the new number must not, so the new account can never be an ancestor of its own
            // parent.
            if (parent == number)
                throw new AccSetupException("An account cannot be its own parent.");

            // The scope is created before the connection is opened, so the connection enlists in
            // that transaction and every check and the insert below commit or roll back together.
            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // The duplicate check runs inside the transaction, just before the insert, so it
                // sees what is committed at that moment.
                if (AccSql.Scalar(conn, "SELECT 1 FROM dbo.AccAccount WHERE account_number = @Number;",
                        new { Number = number }) != null)
                    throw new AccSetupException("Account " + number + " already exists.");

                // An AccountTypeId of 0, or one with no matching row, gives null here and the
                // "Choose the account type" message.
                AccAccountTypeRow type = AccSql.Query<AccAccountTypeRow>(conn,
                    "SELECT id AS Id, name AS Name, financial_category AS FinancialCategory FROM dbo.AccAccountType WHERE id = @Id;",
                    new { Id = account.AccountTypeId }).FirstOrDefault();
                if (type == null)
                    throw new AccSetupException("Choose the account type.");

                // The report category must accept accounts and must have the same financial
                // category as the account type. For example, a type in category X cannot go under
                // a report category in category Y.
                AccReportCategoryRow category = AccSql.Query<AccReportCategoryRow>(conn,
                    "SELECT id AS Id, name AS Name, financial_category AS FinancialCategory, allow_accounts AS AllowAccounts FROM dbo.AccReportCategories WHERE id = @Id;",
                    new { Id = account.ReportCategoryId }).FirstOrDefault();
                if (category == null)
                    throw new AccSetupException("Choose the report category.");
                if (!category.AllowAccounts)
                    throw new AccSetupException(string.Format("Report category '{0}' cannot hold accounts.", category.Name));
                if (!string.Equals(category.FinancialCategory, type.FinancialCategory, StringComparison.OrdinalIgnoreCase))
                    throw new AccSetupException(string.Format("Report category '{0}' is not for {1} accounts.", category.Name, type.Name));

                // An empty parent means a top-level account. It is stored as an empty string, not
                // NULL, in parent_account.
                if (parent.Length > 0)
                {
                    AccAccountRow parentAccount = AccSql.Query<AccAccountRow>(conn,
                        "SELECT " + AccountColumns + " FROM dbo.AccAccount WHERE account_number = @Number;",
                        new { Number = parent }).FirstOrDefault();
                    if (parentAccount == null)
                        throw new AccSetupException(string.Format("Parent account {0} does not exist.", parent));
                    // Type ids are compared, while the message uses the parent's stored type name.
                    if (parentAccount.AccountTypeId != type.Id)
                        throw new AccSetupException(string.Format(
                            "Parent account {0} is a {1} account; a sub-account must be the same type.", parent, parentAccount.AccountType));
                }

                // The names of the type and report category are stored next to their ids, and
                // UpdateAccount rewrites the category name when the id changes. New accounts are
                // always active, with empty flags and a NULL control_type. Because nothing here
                // sets control_type, RequireControlType rejects a new account for any control
                // role.
                AccSql.Execute(conn,
                    @"INSERT dbo.AccAccount (account_number, name, ledger_type, account_type_id, sub_type_id, owner, team, parent_account,
                                           report_category_id, active, flags, report_category, account_type, sub_type, postable, control_type)
                                       VALUES (@Number, @Name, NULL, @TypeId, NULL, NULL, NULL, @Parent, @CategoryId, 1, '', @Category, @Type, @SubType, @Postable, NULL);",
                    new
                    {
                        Number = number,
                        Name = name,
                        TypeId = type.Id,
                        Parent = parent,
                        CategoryId = category.Id,
                        Category = category.Name,
                        Type = type.Name,
                        SubType = subType,
                        Postable = account.Postable
                    });
                // Without this call, disposing the scope rolls back the insert and every check
                // above.
                scope.Complete();
            }
        }

        /// <summary>
        /// Updates an account's name, report category, active flag and postable flag. The number
        /// and the class are fixed once created: every posting and every child account refers to
        /// the number.
        /// </summary>
        public static void UpdateAccount(string accountNumber, string name, int reportCategoryId, bool active, bool postable)
        {
            // The name is the only field checked before the database work; the report category is
            // validated against the stored account below.
            name = (name ?? "").Trim();
            if (name.Length == 0)
                throw new AccSetupException("The account needs a name.");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // The stored row supplies the account type and the current postable flag, which
                // the rules below compare against.
                AccAccountRow account = AccSql.Query<AccAccountRow>(conn,
                    "SELECT " + AccountColumns + " FROM dbo.AccAccount WHERE account_number = @Number;",
                    new { Number = accountNumber }).FirstOrDefault();
                if (account == null)
                    throw new AccSetupException(string.Format("Account {0} does not exist.", accountNumber));

                AccReportCategoryRow category = AccSql.Query<AccReportCategoryRow>(conn,
                    "SELECT id AS Id, name AS Name, financial_category AS FinancialCategory, allow_accounts AS AllowAccounts FROM dbo.AccReportCategories WHERE id = @Id;",
                    new { Id = reportCategoryId }).FirstOrDefault();
                // When no type row is found, Convert.ToString of null gives an empty string, which
                // then fails to match the category's financial category.
                string typeFinancialCategory = Convert.ToString(AccSql.Scalar(conn,
                    "SELECT financial_category FROM dbo.AccAccountType WHERE id = @Id;", new { Id = account.AccountTypeId }));
                if (category == null)
                    throw new AccSetupException("Choose the report category.");
                // One message covers both a category that cannot hold accounts and one from the
                // wrong financial category.
                if (!category.AllowAccounts || !string.Equals(category.FinancialCategory, typeFinancialCategory, StringComparison.OrdinalIgnoreCase))
                    throw new AccSetupException(string.Format("Report category '{0}' is not for {1} accounts.", category.Name, account.AccountType));

                // Making an account inactive or unpostable is refused while settings, a tender, a
                // tax type or an inventory group still points at it. Each of those is saved only
                // after RequirePostableAccount has accepted the account.
                if (!active || !postable)
                {
                    string configured = DescribeConfiguredUse(conn, accountNumber);
                    if (configured != null)
                        throw new AccSetupException(string.Format("Account {0} is set up as {1}; choose another account there first.", accountNumber, configured));
                }
                // Only the change from postable to unpostable is blocked for an account with
                // postings. An account with postings can still be made inactive if nothing is
                // configured to use it.
                if (!postable && account.Postable && HasEntries(conn, accountNumber))
                    throw new AccSetupException(string.Format("Account {0} already has postings, so it must stay postable.", accountNumber));

                // The number, type, parent and sub type are not part of the update.
                AccSql.Execute(conn,
                    @"UPDATE dbo.AccAccount SET name = @Name, report_category_id = @CategoryId, report_category = @Category,
                                           active = @Active, postable = @Postable WHERE account_number = @Number;",
                    new { Number = accountNumber, Name = name, CategoryId = category.Id, Category = category.Name, Active = active, Postable = postable });
                scope.Complete();
            }
        }

        /// <summary>Deletes an account that nothing uses; an account with postings must be made inactive instead.</summary>
        public static void DeleteAccount(string accountNumber)
        {
            // The checks run in a fixed order: existence, postings, sub-accounts, configured use,
            // then journal template lines. The first one that fails throws before the delete.
            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                if (AccSql.Scalar(conn, "SELECT 1 FROM dbo.AccAccount WHERE account_number = @Number;",
                        new { Number = accountNumber }) == null)
                    throw new AccSetupException(string.Format("Account {0} does not exist.", accountNumber));
                if (HasEntries(conn, accountNumber))
                    throw new AccSetupException(
                        string.Format("Account {0} has postings and cannot be deleted. Make it inactive instead.", accountNumber));
                if (AccSql.Scalar(conn, "SELECT 1 FROM dbo.AccAccount WHERE parent_account = @Number;",
                        new { Number = accountNumber }) != null)
                    throw new AccSetupException(string.Format("Account {0} has sub-accounts; delete or move them first.", accountNumber));
                string configured = DescribeConfiguredUse(conn, accountNumber);
                if (configured != null)
                    throw new AccSetupException(string.Format("Account {0} is set up as {1}; choose another account there first.", accountNumber, configured));
                // Journal template lines refer to accounts by GLAccountNo, and
                // DescribeConfiguredUse does not look at that table, so it is checked separately
                // here.
                if (AccSql.Scalar(conn, "SELECT 1 FROM dbo.AccJournalAccounts WHERE GLAccountNo = @Number;",
                        new { Number = accountNumber }) != null)
                    throw new AccSetupException(string.Format("Account {0} is used in a customer or supplier journal template.", accountNumber));

                AccSql.Execute(conn, "DELETE dbo.AccAccount WHERE account_number = @Number;", new { Number = accountNumber });
                scope.Complete();
            }
        }

        /// <summary>
        /// TOP 1 lets the query stop at the first posting found. Only whether a row exists matters.
        /// </summary>
        private static bool HasEntries(SqlConnection conn, string accountNumber)
        {
            return AccSql.Scalar(conn, "SELECT TOP 1 1 FROM dbo.AccEntry WHERE AccountNumber = @Number;", new { Number = accountNumber }) != null;
        }

        /// <summary>Describes where an account is configured (so the set-up can refuse to invalidate it), or null when nothing uses it.</summary>
        private static string DescribeConfiguredUse(SqlConnection conn, string accountNumber)
        {
            // With no AccConfig row, config is null and only the tender, tax and inventory tables
            // are searched.
            var config = GetConfig(conn);
            if (config != null)
            {
                // Settings are compared case-insensitively in ConfigAccounts order, and the first
                // match wins. An account that is both Debtors control and a tender account is
                // reported as "the Debtors control account in Settings".
                foreach (var assignment in ConfigAccounts(config))
                    if (string.Equals(assignment.Value, accountNumber, StringComparison.OrdinalIgnoreCase))
                        return "the " + assignment.Key + " account in Settings";
            }
            // The tables below are compared in SQL, so their matching follows the database
            // collation. The first tender found gives text such as "the Cash tender account".
            object tender = AccSql.Scalar(conn, "SELECT TOP 1 Tender FROM dbo.AccTenderAccount WHERE AccountNumber = @Number;",
                new { Number = accountNumber });
            if (tender != null)
                return "the " + tender + " tender account";
            object tax = AccSql.Scalar(conn, "SELECT TOP 1 name FROM dbo.AccTaxTypes WHERE input_account_number = @Number OR output_account_number = @Number;",
                new { Number = accountNumber });
            if (tax != null)
                return "the account of tax type " + tax;
            object inventory = AccSql.Scalar(conn, @"SELECT TOP 1 InventoryGroup FROM dbo.AccInventoryGroupAccount
                                                 WHERE SalesAccount = @Number OR CostOfSalesAccount = @Number OR InventoryAccount = @Number;",
                new { Number = accountNumber });
            if (inventory != null)
                return "an account of inventory group " + inventory;
            return null;
        }

        #endregion

        #region Years and periods

        /// <summary>
        /// Years come back ordered by start date. ClosedBy and ClosedOn are included for the
        /// closing details.
        /// </summary>
        public static List<AccFinYearRow> ListYears()
        {
            return AccSql.Query<AccFinYearRow>(
                @"SELECT Id, Name, StartDate, EndDate, Status, ClosedBy, ClosedOn FROM dbo.AccFinYear ORDER BY StartDate;");
        }

        /// <summary>
        /// Batches counts the AccBatch rows of each period through a correlated subquery, so a
        /// period shows its usage without a second query.
        /// </summary>
        public static List<AccPeriodRow> ListPeriods(int finYearId)
        {
            return AccSql.Query<AccPeriodRow>(
                @"SELECT p.Id, p.FinYearId, p.PeriodNo, p.StartDate, p.EndDate, p.Status, p.StatusChangedBy, p.StatusChangedOn,
                                                      (SELECT COUNT(*) FROM dbo.AccBatch b WHERE b.PeriodId = p.Id) AS Batches
                                                FROM dbo.AccPeriod p WHERE p.FinYearId = @YearId ORDER BY p.PeriodNo;",
                new { YearId = finYearId });
        }

        /// <summary>The name of a year: the start year, or yyyy/yy when the year ends in the next one.</summary>
        public static string FinYearName(DateTime start)
        {
            // For example, a start of 2024-01-01 ends on 2024-12-31 and is named "2024". A start
            // of 2024-03-01 ends on 2025-02-28 and is named "2024/25", where {1:00} gives the last
            // two digits of the end year.
            DateTime end = start.AddYears(1).AddDays(-1);
            return end.Year == start.Year ? start.Year.ToString() : string.Format("{0}/{1:00}", start.Year, end.Year % 100);
        }

        /// <summary>The 12 periods of a year starting on the given date, every period exactly one month, the last ending the day before the same day the next year.</summary>
        public static List<AccPeriodRow> BuildPeriods(DateTime start)
        {
            // Only the day is checked; any time of day is removed by start.Date below.
            if (start.Day != 1)
                throw new AccSetupException("A financial year must start on the first day of a month.");

            var periods = new List<AccPeriodRow>();
            for (int i = 0; i < 12; i++)
            {
                // Because every period starts on day 1, AddMonths never clips the day. For a start
                // of 2024-03-01, period 1 runs from 2024-03-01 to 2024-03-31 and period 12 from
                // 2025-02-01 to 2025-02-28. The end date is "next month's first day minus one
                // day", so months of different lengths come out right.
                DateTime from = start.Date.AddMonths(i);
                periods.Add(new AccPeriodRow
                {
                    PeriodNo = i + 1,
                    StartDate = from,
                    EndDate = from.AddMonths(1).AddDays(-1),
                    Status = "Open"
                });
            }
            return periods;
        }

        /// <summary>Creates a year of 12 open periods from its start date; overlapping years are refused.</summary>
        public static int CreateYear(DateTime start)
        {
            // BuildPeriods throws for a start date that is not the first of a month before any
            // database work begins. The end of period 12 is also the end of the year.
            List<AccPeriodRow> periods = BuildPeriods(start);
            DateTime end = periods[11].EndDate;
            string name = FinYearName(start.Date);

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // Two ranges overlap when each starts on or before the other's end. UPDLOCK with
                // HOLDLOCK keeps the range locked until the transaction ends, so a concurrent call
                // checking the same dates waits instead of also finding no overlap.
                object overlapping = AccSql.Scalar(conn,
                    @"SELECT TOP 1 Name FROM dbo.AccFinYear WITH (UPDLOCK, HOLDLOCK) WHERE StartDate <= @End AND EndDate >= @Start;",
                    new { Start = start.Date, End = end });
                if (overlapping != null)
                    throw new AccSetupException(string.Format("Financial year {0} already covers part of {1:yyyy-MM-dd} to {2:yyyy-MM-dd}.", overlapping, start, end));

                // SCOPE_IDENTITY in the same batch returns the id generated by this insert, which
                // the period rows need as their foreign key.
                int yearId = Convert.ToInt32(AccSql.Scalar(conn,
                    @"INSERT dbo.AccFinYear (Name, StartDate, EndDate, Status) VALUES (@Name, @Start, @End, 'Open'); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                    new { Name = name, Start = start.Date, End = end }));
                // All 12 periods are inserted in the same transaction as the year, so a failure
                // leaves no year without its periods.
                foreach (AccPeriodRow period in periods)
                    AccSql.Execute(conn,
                        "INSERT dbo.AccPeriod (FinYearId, PeriodNo, StartDate, EndDate, Status) VALUES (@YearId, @No, @Start, @End, 'Open');",
                        new { YearId = yearId, No = period.PeriodNo, Start = period.StartDate, End = period.EndDate });

                scope.Complete();
                return yearId;
            }
        }

        /// <summary>
        /// Changes a period's status and keeps the history.
        /// </summary>
        public static void SetPeriodStatus(int periodId, AccPeriodStatus status, string user, string reason, bool hasYearEndRights)
        {
            // The user is required because it is written both to the period row and to the status
            // log.
            if (string.IsNullOrWhiteSpace(user))
                throw new AccSetupException("The user changing the period is unknown.");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // The period row is locked until commit, so two status changes to the same period
                // run one after the other and each logs the true old status.
                AccPeriodRow period = AccSql.Query<AccPeriodRow>(conn,
                    @"SELECT p.Id, p.FinYearId, p.PeriodNo, p.StartDate, p.EndDate, p.Status
                                                               FROM dbo.AccPeriod p WITH (UPDLOCK, HOLDLOCK) WHERE p.Id = @Id;",
                    new { Id = periodId }).FirstOrDefault();
                if (period == null)
                    throw new AccSetupException("That period does not exist.");
                // If the year row is missing, Convert gives an empty string and the closed-year
                // rule does not apply.
                string yearStatus = Convert.ToString(AccSql.Scalar(conn, "SELECT Status FROM dbo.AccFinYear WHERE Id = @Id;", new { Id = period.FinYearId }));
                if (string.Equals(yearStatus, "Closed", StringComparison.OrdinalIgnoreCase))
                    throw new AccSetupException("The financial year is closed; its periods cannot change.");

                // The stored status text is the name of the enum member, and it is compared
                // case-insensitively with the current status.
                string newStatus = status.ToString();
                // Setting the status the period already has returns without an update or a log
                // entry. Nothing was written, so the scope ends without committing anything.
                if (string.Equals(period.Status, newStatus, StringComparison.OrdinalIgnoreCase))
                    return;
                // Year-end rights are needed for any change away from Closed, not just for a
                // change back to open.
                if (string.Equals(period.Status, "Closed", StringComparison.OrdinalIgnoreCase) && !hasYearEndRights)
                    throw new AccSetupException("Only users with year-end rights can reopen a closed period.");

                // The status change and its log row are written in one transaction, so the history
                // cannot miss a change or record one that did not happen. A blank reason is logged
                // as NULL.
                AccSql.Execute(conn,
                    "UPDATE dbo.AccPeriod SET Status = @Status, StatusChangedBy = @User, StatusChangedOn = GETDATE() WHERE Id = @Id;",
                    new { Status = newStatus, User = user, Id = periodId });
                AccSql.Execute(conn,
                    @"INSERT dbo.AccPeriodLog (PeriodId, OldStatus, NewStatus, ChangedBy, Reason) VALUES (@Id, @Old, @New, @User, @Reason);",
                    new { Id = periodId, Old = period.Status, New = newStatus, User = user, Reason = string.IsNullOrWhiteSpace(reason) ? null : reason.Trim() });

                scope.Complete();
            }
        }

        /// <summary>Writes the periods of the year that contains today, and those of the year before, into the Parameters row.</summary>
        public static void MakeCurrentMelvinixYear(int finYearId, DateTime today)
        {
            // The year must contain today's date and have all 12 periods before any column is
            // written.
            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                AccFinYearRow year = AccSql.Query<AccFinYearRow>(conn,
                    "SELECT Id, Name, StartDate, EndDate, Status FROM dbo.AccFinYear WHERE Id = @Id;", new { Id = finYearId }).FirstOrDefault();
                if (year == null)
                    throw new AccSetupException("That financial year does not exist.");
                if (today.Date < year.StartDate || today.Date > year.EndDate)
                    throw new AccSetupException(string.Format("Only the year that contains today can become the current Melvinix year; {0} runs from {1:yyyy-MM-dd} to {2:yyyy-MM-dd}.",
                        year.Name, year.StartDate, year.EndDate));

                // Only periods numbered 12 or lower are read, and exactly 12 of them must exist.
                List<AccPeriodRow> periods = AccSql.Query<AccPeriodRow>(conn,
                    "SELECT PeriodNo, StartDate, EndDate FROM dbo.AccPeriod WHERE FinYearId = @Id AND PeriodNo <= 12 ORDER BY PeriodNo;",
                    new { Id = finYearId });
                if (periods.Count != 12)
                    throw new AccSetupException("The year needs 12 periods.");
                // Last year's periods are calculated by BuildPeriods from the start date one year
                // earlier, not read from the database, so they exist even when that year was never
                // created. A stored start date that is not the first of a month makes BuildPeriods
                // throw.
                List<AccPeriodRow> lastYear = BuildPeriods(year.StartDate.AddYears(-1));

                var assignments = new List<string>();
                for (int i = 0; i < 12; i++)
                {
                    // Column suffixes run from "01" to "12". For i = 0 the assignments set
                    // PerStartThis01, PerEndThis01, PerStartLast01 and PerEndLast01, with start
                    // times of 00:00:01 and end times of 23:59:56 written as literal text.
                    string n = (i + 1).ToString("00");
                    assignments.Add(string.Format("PerStartThis{0} = '{1:yyyy-MM-dd} 00:00:01', PerEndThis{0} = '{2:yyyy-MM-dd} 23:59:56'", n, periods[i].StartDate, periods[i].EndDate));
                    assignments.Add(string.Format("PerStartLast{0} = '{1:yyyy-MM-dd} 00:00:01', PerEndLast{0} = '{2:yyyy-MM-dd} 23:59:56'", n, lastYear[i].StartDate, lastYear[i].EndDate));
                }
                // The statement has no WHERE clause, so it sets these 48 columns on every row of
                // dbo.Parameters. All values are formatted dates built above.
                AccSql.Execute(conn, "UPDATE dbo.Parameters SET " + string.Join(", ", assignments) + ";");
                scope.Complete();
            }
        }

        #endregion

        #region Tax types

        /// <summary>
        /// A NULL rate reads as 0, a NULL output account falls back to the input account, and a
        /// NULL class reads as STANDARD. Sorting by name and then start date keeps the successive
        /// versions of one tax together.
        /// </summary>
        public static List<AccTaxTypeRow> ListTaxTypes()
        {
            return AccSql.Query<AccTaxTypeRow>(
                @"SELECT id AS Id, name AS Name, ISNULL(amount, 0) AS Rate, input_account_number AS InputAccount,
                ISNULL(output_account_number, input_account_number) AS OutputAccount, effective_from AS EffectiveFrom, effective_to AS EffectiveTo,
                ISNULL(vat_report_class, 'STANDARD') AS VatReportClass FROM dbo.AccTaxTypes ORDER BY name, effective_from;");
        }

        /// <summary>
        /// An Id of 0 inserts a new tax type; any other Id updates that row. In both cases it
        /// returns the id that was saved.
        /// </summary>
        public static int SaveTaxType(AccTaxTypeRow tax)
        {
            if (tax == null) throw new ArgumentNullException("tax");
            string name = (tax.Name ?? "").Trim();
            if (name.Length == 0)
                throw new AccSetupException("The tax type needs a name.");
            // The range includes its ends, so a 0 rate for zero-rated tax types is allowed.
            if (tax.Rate < 0 || tax.Rate > 100)
                throw new AccSetupException("The rate must be between 0 and 100 percent.");
            // The class must match one of VatReportClasses exactly, including case. A null class
            // becomes "" and is rejected.
            if (!VatReportClasses.Contains(tax.VatReportClass ?? ""))
                throw new AccSetupException("Choose how the VAT report treats it: STANDARD, ZERO or EXEMPT.");
            // The order of the dates is only checked when both are present. A type that starts and
            // ends on the same day is allowed.
            if (tax.EffectiveFrom != null && tax.EffectiveTo != null && tax.EffectiveTo.Value < tax.EffectiveFrom.Value)
                throw new AccSetupException("The tax type cannot end before it starts.");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // Both accounts must be given, and both must be active and postable. The same
                // account may be used as input and output.
                RequirePostableAccount(conn, tax.InputAccount, "input VAT account");
                RequirePostableAccount(conn, tax.OutputAccount, "output VAT account");
                // Only the rate is frozen once postings refer to the tax type. The name, accounts,
                // dates and class can still change. A new rate is meant to be a new tax type with
                // the old one ended.
                if (tax.Id != 0 && HasTaxEntries(conn, tax.Id))
                {
                    var current = AccSql.Query<AccTaxTypeRow>(conn, "SELECT ISNULL(amount, 0) AS Rate FROM dbo.AccTaxTypes WHERE id = @Id;",
                                                              new { Id = tax.Id }).First();
                    if (current.Rate != tax.Rate)
                        throw new AccSetupException("This tax type has postings, so its rate cannot change. End it with an end date and add a new tax type for the new rate.");
                }

                // The accounts cannot be null when trimmed here, because RequirePostableAccount
                // already threw for blank values.
                object savedId;
                var args = new
                {
                    tax.Id,
                    Name = name,
                    tax.Rate,
                    Input = tax.InputAccount.Trim(),
                    Output = tax.OutputAccount.Trim(),
                    From = tax.EffectiveFrom,
                    To = tax.EffectiveTo,
                    Class = tax.VatReportClass
                };
                if (tax.Id == 0)
                    savedId = AccSql.Scalar(conn,
                        @"INSERT dbo.AccTaxTypes (name, amount, input_account_number, output_account_number, effective_from, effective_to, vat_report_class)
                                                               VALUES (@Name, @Rate, @Input, @Output, @From, @To, @Class); SELECT CAST(SCOPE_IDENTITY() AS INT);", args);
                else
                {
                    // Execute returns the number of affected rows. Anything other than 1 means the
                    // id no longer exists, and the throw rolls the transaction back.
                    if (AccSql.Execute(conn,
                        @"UPDATE dbo.AccTaxTypes SET name = @Name, amount = @Rate, input_account_number = @Input, output_account_number = @Output,
                                                   effective_from = @From, effective_to = @To, vat_report_class = @Class WHERE id = @Id;", args) != 1)
                        throw new AccSetupException("That tax type does not exist.");
                    savedId = tax.Id;
                }

                scope.Complete();
                // Convert.ToInt32 covers both the scalar returned by SCOPE_IDENTITY and the boxed
                // existing id.
                return Convert.ToInt32(savedId);
            }
        }

        /// <summary>
        /// No existence check is made, so deleting an id that does not exist does nothing and
        /// completes normally.
        /// </summary>
        public static void DeleteTaxType(int id)
        {
            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                if (HasTaxEntries(conn, id))
                    throw new AccSetupException("This tax type has postings and cannot be deleted. Give it an end date instead.");
                AccSql.Execute(conn, "DELETE dbo.AccTaxTypes WHERE id = @Id;", new { Id = id });
                scope.Complete();
            }
        }

        /// <summary>
        /// TaxTypeId on a posting is the reference; TOP 1 stops at the first posting found.
        /// </summary>
        private static bool HasTaxEntries(SqlConnection conn, int taxTypeId)
        {
            return AccSql.Scalar(conn, "SELECT TOP 1 1 FROM dbo.AccEntry WHERE TaxTypeId = @Id;", new { Id = taxTypeId }) != null;
        }

        #endregion

        #region Configuration (control and posting accounts)

        /// <summary>
        /// Opens its own connection for callers outside a transaction. It returns null when
        /// AccConfig has no rows.
        /// </summary>
        public static AccConfigInfo GetConfig()
        {
            using (SqlConnection conn = AccSql.Open())
                return GetConfig(conn);
        }

        /// <summary>
        /// Reads the row with the lowest ID, which is the same row SaveConfig updates through
        /// MIN(ID). Only the first row counts if there are more.
        /// </summary>
        private static AccConfigInfo GetConfig(SqlConnection conn)
        {
            return AccSql.Query<AccConfigInfo>(conn,
                @"SELECT TOP 1 DebtorsControl, CreditorsControl, VatControl, InventoryControl, DefaultSales, DefaultCOS,
                ServicesRendered, ServiceCostAccount, Rounding, StockAdjustment, StockVariance, TransportIn, GrvDiscount, CashOverShort, GiftCardLiability,
                LoyaltyAccount, LayByDeposits, InterBranchSales, InterBranchCost, RetainedEarnings, OpeningBalanceSuspense, CutoverDate, VatPeriodMonths, GiftCardExpired
                FROM dbo.AccConfig ORDER BY ID;").FirstOrDefault();
        }

        /// <summary>The account fields of the configuration, with the names the screen shows.</summary>
        public static IEnumerable<KeyValuePair<string, string>> ConfigAccounts(AccConfigInfo c)
        {
            // This lazy list of 22 account settings has two other uses: the keys are the labels in
            // SaveConfig's error messages, and they name the setting in DescribeConfiguredUse.
            // SaveConfig skips a blank "Services rendered" by matching this exact key, so renaming
            // that key changes the rule. A null config throws only once the sequence is
            // enumerated.
            yield return new KeyValuePair<string, string>("Debtors control", c.DebtorsControl);
            yield return new KeyValuePair<string, string>("Creditors control", c.CreditorsControl);
            yield return new KeyValuePair<string, string>("VAT control", c.VatControl);
            yield return new KeyValuePair<string, string>("Inventory control", c.InventoryControl);
            yield return new KeyValuePair<string, string>("Default sales", c.DefaultSales);
            yield return new KeyValuePair<string, string>("Default cost of sales", c.DefaultCOS);
            yield return new KeyValuePair<string, string>("Services rendered", c.ServicesRendered);
            yield return new KeyValuePair<string, string>("Service cost", c.ServiceCostAccount);
            yield return new KeyValuePair<string, string>("Rounding", c.Rounding);
            yield return new KeyValuePair<string, string>("Stock adjustments", c.StockAdjustment);
            yield return new KeyValuePair<string, string>("Stocktake variance", c.StockVariance);
            yield return new KeyValuePair<string, string>("Transport on purchases", c.TransportIn);
            yield return new KeyValuePair<string, string>("GRV settlement discount", c.GrvDiscount);
            yield return new KeyValuePair<string, string>("Cash over/short", c.CashOverShort);
            yield return new KeyValuePair<string, string>("Gift card liability", c.GiftCardLiability);
            yield return new KeyValuePair<string, string>("Expired gift cards", c.GiftCardExpired);
            yield return new KeyValuePair<string, string>("Loyalty", c.LoyaltyAccount);
            yield return new KeyValuePair<string, string>("Lay-by deposits", c.LayByDeposits);
            yield return new KeyValuePair<string, string>("Inter-branch sales", c.InterBranchSales);
            yield return new KeyValuePair<string, string>("Inter-branch cost of sales", c.InterBranchCost);
            yield return new KeyValuePair<string, string>("Retained earnings", c.RetainedEarnings);
            yield return new KeyValuePair<string, string>("Opening balance suspense", c.OpeningBalanceSuspense);
        }

        /// <summary>
        /// Saves the accounts to the configuration row. Every account must be active and
        /// postable; the control assignments must point at control accounts; the VAT period
        /// is one or two months.
        /// </summary>
        public static void SaveConfig(AccConfigInfo config)
        {
            // The VAT period is checked first, before any connection is opened.
            if (config == null) throw new ArgumentNullException("config");
            if (config.VatPeriodMonths != 1 && config.VatPeriodMonths != 2)
                throw new AccSetupException("The VAT period must be 1 or 2 months.");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // Every setting must be an active, postable account. The one exception is that
                // "Services rendered" may be left blank; if it is filled in, it is checked like
                // the rest.
                foreach (var assignment in ConfigAccounts(config))
                {
                    if (string.IsNullOrWhiteSpace(assignment.Value) && assignment.Key == "Services rendered")
                        continue;
                    RequirePostableAccount(conn, assignment.Value, assignment.Key + " account");
                }
                // The control checks run after the postable checks, so a missing account reports
                // "Choose the ..." rather than a control-type message. Only these four settings
                // must be control accounts.
                RequireControlType(conn, config.DebtorsControl, "DEBTORS", "Debtors control");
                RequireControlType(conn, config.CreditorsControl, "CREDITORS", "Creditors control");
                RequireControlType(conn, config.VatControl, "VAT", "VAT control");
                RequireControlType(conn, config.InventoryControl, "INVENTORY", "Inventory control");

                // The update targets the same lowest-ID row that GetConfig reads. Every account
                // value is trimmed, null becomes an empty string, and the VAT period is sent as a
                // byte. CutoverDate is read by GetConfig but not written here.
                int rows = AccSql.Execute(conn,
                    @"UPDATE dbo.AccConfig SET DebtorsControl = @DebtorsControl, CreditorsControl = @CreditorsControl,
                        VatControl = @VatControl, InventoryControl = @InventoryControl, DefaultSales = @DefaultSales, DefaultCOS = @DefaultCOS,
                        ServicesRendered = @ServicesRendered, ServiceCostAccount = @ServiceCostAccount, Rounding = @Rounding,
                        StockAdjustment = @StockAdjustment, StockVariance = @StockVariance, TransportIn = @TransportIn, GrvDiscount = @GrvDiscount,
                        CashOverShort = @CashOverShort, GiftCardLiability = @GiftCardLiability, LoyaltyAccount = @LoyaltyAccount,
                        LayByDeposits = @LayByDeposits, InterBranchSales = @InterBranchSales, InterBranchCost = @InterBranchCost, RetainedEarnings = @RetainedEarnings,
                        OpeningBalanceSuspense = @OpeningBalanceSuspense, VatPeriodMonths = @VatPeriodMonths, GiftCardExpired = @GiftCardExpired
                    WHERE ID = (SELECT MIN(ID) FROM dbo.AccConfig);",
                    new
                    {
                        DebtorsControl = Trim(config.DebtorsControl),
                        CreditorsControl = Trim(config.CreditorsControl),
                        VatControl = Trim(config.VatControl),
                        InventoryControl = Trim(config.InventoryControl),
                        DefaultSales = Trim(config.DefaultSales),
                        DefaultCOS = Trim(config.DefaultCOS),
                        ServicesRendered = Trim(config.ServicesRendered),
                        ServiceCostAccount = Trim(config.ServiceCostAccount),
                        Rounding = Trim(config.Rounding),
                        StockAdjustment = Trim(config.StockAdjustment),
                        StockVariance = Trim(config.StockVariance),
                        TransportIn = Trim(config.TransportIn),
                        GrvDiscount = Trim(config.GrvDiscount),
                        CashOverShort = Trim(config.CashOverShort),
                        GiftCardLiability = Trim(config.GiftCardLiability),
                        LoyaltyAccount = Trim(config.LoyaltyAccount),
                        LayByDeposits = Trim(config.LayByDeposits),
                        InterBranchSales = Trim(config.InterBranchSales),
                        InterBranchCost = Trim(config.InterBranchCost),
                        RetainedEarnings = Trim(config.RetainedEarnings),
                        OpeningBalanceSuspense = Trim(config.OpeningBalanceSuspense),
                        VatPeriodMonths = (byte)config.VatPeriodMonths,
                        GiftCardExpired = Trim(config.GiftCardExpired)
                    });
                // Zero rows means AccConfig is empty. The throw keeps the checks above from
                // looking like a successful save.
                if (rows != 1)
                    throw new AccSetupException("There is no accounting configuration row (AccConfig).");
                scope.Complete();
            }
        }

        #endregion

        #region Tender accounts

        /// <summary>
        /// Returns one row per tender and branch. The row with an empty BranchCode is the account
        /// used for all branches.
        /// </summary>
        public static List<AccTenderAccountRow> ListTenderAccounts()
        {
            return AccSql.Query<AccTenderAccountRow>(
                "SELECT Tender, BranchCode, AccountNumber FROM dbo.AccTenderAccount ORDER BY Tender, BranchCode;");
        }

        /// <summary>Sets the account a tender posts to from one branch, or for all branches with an empty branch code.</summary>
        public static void SaveTenderAccount(string tender, string branchCode, string accountNumber)
        {
            // Tenders is matched exactly, including case. A null tender becomes "" and is
            // rejected.
            if (!Tenders.Contains(tender ?? ""))
                throw new AccSetupException("Unknown tender: " + tender + ".");
            // An empty branch code stands for all branches, matching how DeleteTenderAccount
            // protects that row.
            branchCode = (branchCode ?? "").Trim();

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // The account is checked before the write, so a tender can only point at an
                // active, postable account.
                RequirePostableAccount(conn, accountNumber, tender + " account");

                // An update is tried first, and an insert runs only when no row matched. Both
                // statements go in one batch, so a tender and branch pair keeps a single row.
                AccSql.Execute(conn,
                    @"UPDATE dbo.AccTenderAccount SET AccountNumber = @Account WHERE Tender = @Tender AND BranchCode = @Branch;
                                       IF @@ROWCOUNT = 0 INSERT dbo.AccTenderAccount (Tender, BranchCode, AccountNumber) VALUES (@Tender, @Branch, @Account);",
                    new { Tender = tender, Branch = branchCode, Account = accountNumber.Trim() });
                scope.Complete();
            }
        }

        public static void DeleteTenderAccount(string tender, string branchCode)
        {
            // The all-branches row is the fallback for every branch, so it can be changed but not
            // deleted. The delete runs on its own connection without a scope, and a row that does
            // not exist is simply not deleted.
            if (string.IsNullOrWhiteSpace(branchCode))
                throw new AccSetupException("Every tender needs an account for all branches; change it instead of removing it.");
            AccSql.Execute("DELETE dbo.AccTenderAccount WHERE Tender = @Tender AND BranchCode = @Branch;",
                           new { Tender = tender, Branch = branchCode.Trim() });
        }

        #endregion

        #region Inventory group accounts

        /// <summary>Every inventory group with the accounts set against it for all warehouses.</summary>
        public static List<AccInventoryGroupAccountRow> ListInventoryGroupAccounts()
        {
            // Lists every InventoryGroup code, even those with no accounts; the LEFT JOIN gives
            // them null accounts. Only the warehouse-wide rows (Warehouse = '') are joined, which
            // is why Warehouse is returned as a constant empty string.
            return AccSql.Query<AccInventoryGroupAccountRow>(
                @"SELECT c.Code AS InventoryGroup, ISNULL(c.CodeText, '') AS Description, '' AS Warehouse,
                       a.SalesAccount, a.CostOfSalesAccount, a.InventoryAccount
                FROM dbo.Codes c
                LEFT JOIN dbo.AccInventoryGroupAccount a ON a.InventoryGroup = c.Code AND a.Warehouse = ''
                WHERE c.CodeType = 'InventoryGroup' AND c.Code IS NOT NULL
                ORDER BY c.Code;");
        }

        /// <summary>
        /// Sets the sales, cost of sales and inventory accounts of a group (and optionally of one
        /// warehouse); with no account left the row is removed.
        /// </summary>
        public static void SaveInventoryGroupAccount(AccInventoryGroupAccountRow row)
        {
            // The group is the key, so a null row or a blank group is refused before any database
            // work.
            if (row == null || string.IsNullOrWhiteSpace(row.InventoryGroup))
                throw new AccSetupException("Choose an inventory group.");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // Blank accounts are allowed and skipped. Each filled-in account must be active
                // and postable, and the inventory account must also be marked as an INVENTORY
                // control account.
                if (!string.IsNullOrWhiteSpace(row.SalesAccount))
                    RequirePostableAccount(conn, row.SalesAccount, "sales account");
                if (!string.IsNullOrWhiteSpace(row.CostOfSalesAccount))
                    RequirePostableAccount(conn, row.CostOfSalesAccount, "cost of sales account");
                if (!string.IsNullOrWhiteSpace(row.InventoryAccount))
                {
                    RequirePostableAccount(conn, row.InventoryAccount, "inventory account");
                    RequireControlType(conn, row.InventoryAccount, "INVENTORY", "Inventory");
                }

                // Blank accounts are stored as NULL, so an unset account is NULL and never an
                // empty string.
                string sales = NullIfBlank(row.SalesAccount), cos = NullIfBlank(row.CostOfSalesAccount), inventory = NullIfBlank(row.InventoryAccount);
                var args = new
                {
                    Group = row.InventoryGroup.Trim(),
                    Warehouse = (row.Warehouse ?? "").Trim(),
                    Sales = sales,
                    Cos = cos,
                    Inventory = inventory
                };
                // When all three accounts are blank, the row for this group and warehouse is
                // deleted. Otherwise it is updated, or inserted if it does not exist yet.
                if (sales == null && cos == null && inventory == null)
                    AccSql.Execute(conn, "DELETE dbo.AccInventoryGroupAccount WHERE InventoryGroup = @Group AND Warehouse = @Warehouse;", args);
                else
                    AccSql.Execute(conn,
                        @"UPDATE dbo.AccInventoryGroupAccount SET SalesAccount = @Sales, CostOfSalesAccount = @Cos, InventoryAccount = @Inventory
                                           WHERE InventoryGroup = @Group AND Warehouse = @Warehouse;
                                           IF @@ROWCOUNT = 0 INSERT dbo.AccInventoryGroupAccount (InventoryGroup, Warehouse, SalesAccount, CostOfSalesAccount, InventoryAccount)
                                                             VALUES (@Group, @Warehouse, @Sales, @Cos, @Inventory);", args);
                scope.Complete();
            }
        }

        #endregion

        #region Users and rights

        /// <summary>
        /// The column list comes from AccUserRightsInfo.RightColumns, so a new right needs only a
        /// new entry there and a matching column and property.
        /// </summary>
        private static string RightsSelect()
        {
            return "SELECT ID, UserName, " + string.Join(", ", AccUserRightsInfo.RightColumns) + " FROM dbo.AccUserRights";
        }

        public static List<AccUserRightsInfo> ListUsers()
        {
            return AccSql.Query<AccUserRightsInfo>(RightsSelect() + " ORDER BY UserName;");
        }

        public static AccUserRightsInfo GetUser(string userName)
        {
            // The name is trimmed before the lookup, and null is returned when no user matches.
            return AccSql.Query<AccUserRightsInfo>(RightsSelect() + " WHERE UserName = @UserName;", new { UserName = (userName ?? "").Trim() }).FirstOrDefault();
        }

        /// <summary>Checks the login password of an active account user.</summary>
        public static bool CheckPassword(string userName, string password)
        {
            // An empty password is rejected without a database lookup.
            if (string.IsNullOrEmpty(password))
                return false;
            // Only active users are found, so an inactive or unknown user leaves stored null, and
            // the checks below reject it.
            object stored = AccSql.Scalar("SELECT Password FROM dbo.AccUserRights WHERE UserName = @UserName AND IsActive = 1;",
                                          new { UserName = (userName ?? "").Trim() });
            if (PasswordHash.IsHash(stored as string))
                return PasswordHash.Verify(password, (string)stored);
            // A password that an older version stored as plain text is compared as it is, and
            // stored hashed once it matches.
            bool matches = stored != null && string.Equals((string)stored, password, StringComparison.Ordinal);
            // The new value comes from PasswordHash.Hash, so later logins for this user take the
            // Verify branch above. The write runs outside any scope opened here.
            if (matches)
                AccSql.Execute("UPDATE dbo.AccUserRights SET Password = @Password WHERE UserName = @UserName;",
                               new { Password = PasswordHash.Hash(password), UserName = userName.Trim() });
            return matches;
        }

        /// <summary>Changes a user's own password after checking the current one.</summary>
        public static void ChangePassword(string userName, string currentPassword, string newPassword)
        {
            // The current password is checked first. That check may also store a plain-text
            // password in hashed form before the new one replaces it.
            if (!CheckPassword(userName, currentPassword))
                throw new AccSetupException("The current password is not correct.");
            // The 4 to 50 character bounds match the ones SaveUser uses for a new user.
            if (string.IsNullOrWhiteSpace(newPassword) || newPassword.Length < 4)
                throw new AccSetupException("The new password must be at least 4 characters.");
            if (newPassword.Length > 50)
                throw new AccSetupException("The new password can be at most 50 characters.");
            AccSql.Execute("UPDATE dbo.AccUserRights SET Password = @Password WHERE UserName = @UserName;",
                           new { Password = PasswordHash.Hash(newPassword), UserName = userName.Trim() });
        }

        /// <summary>
        /// Creates a new accounting user (ID = 0) with the given login password, or updates the
        /// rights of an existing one (newPassword is ignored). The last active master user
        /// cannot be lost.
        /// </summary>
        public static void SaveUser(AccUserRightsInfo user, string newPassword)
        {
            // Every later lookup and write uses the trimmed user name.
            if (user == null || string.IsNullOrWhiteSpace(user.UserName))
                throw new AccSetupException("The user needs a user name (the Melvinix login name).");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // For right columns A and B this gives "A = @A, B = @B", which is used as the SET
                // list of the update.
                string cols = string.Join(", ", AccUserRightsInfo.RightColumns.Select(c => c + " = @" + c));
                // Each right is read by reflection from the property with the same name. Every
                // name in RightColumns must be a bool property of AccUserRightsInfo, or this line
                // throws.
                Dictionary<string, bool> rights = AccUserRightsInfo.RightColumns.ToDictionary(c => c, c => (bool)typeof(AccUserRightsInfo).GetProperty(c).GetValue(user));

                // A new user needs a name not already in use and a password of 4 to 50 characters.
                // New users skip the master check below.
                if (user.ID == 0)
                {
                    if (AccSql.Scalar(conn, "SELECT 1 FROM dbo.AccUserRights WHERE UserName = @UserName;",
                                      new { UserName = user.UserName.Trim() }) != null)
                        throw new AccSetupException(string.Format("User {0} already exists.", user.UserName.Trim()));
                    if (string.IsNullOrWhiteSpace(newPassword) || newPassword.Length < 4 || newPassword.Length > 50)
                        throw new AccSetupException("A new user needs a password of 4 to 50 characters.");
                }
                else if (!user.IsMaster || !user.IsActive)
                {
                    int masters = Convert.ToInt32(AccSql.Scalar(conn,
                        "SELECT COUNT(*) FROM dbo.AccUserRights WHERE IsMaster = 1 AND IsActive = 1 AND ID <> @Id;", new { Id = user.ID }));
                    if (masters == 0)
                        throw new AccSetupException("At least one active master user must remain.");
                }

                // A plain SqlCommand is used because the parameter names are built from
                // RightColumns at run time. No Transaction is set on the command; it relies on the
                // connection having enlisted in the ambient transaction.
                using (var cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    foreach (var right in rights)
                        cmd.Parameters.AddWithValue("@" + right.Key, right.Value);
                    cmd.Parameters.AddWithValue("@UserName", user.UserName.Trim());
                    cmd.Parameters.AddWithValue("@Id", user.ID);
                    if (user.ID == 0)
                    {
                        // The password is hashed only for an insert. The update statement leaves
                        // the stored password unchanged.
                        cmd.Parameters.AddWithValue("@Password", PasswordHash.Hash(newPassword));
                        cmd.CommandText = "INSERT dbo.AccUserRights (UserName, Password, " + string.Join(", ", AccUserRightsInfo.RightColumns)
                                        + ") VALUES (@UserName, @Password, " + string.Join(", ", AccUserRightsInfo.RightColumns.Select(c => "@" + c)) + ");";
                    }
                    else
                        cmd.CommandText = "UPDATE dbo.AccUserRights SET " + cols + " WHERE ID = @Id;";

                    // An update of an ID that does not exist affects no rows and ends up here. The
                    // throw leaves the transaction uncommitted.
                    if (cmd.ExecuteNonQuery() != 1)
                        throw new AccSetupException("That user does not exist.");
                }

                scope.Complete();
            }
        }

        #endregion

        #region Journal templates

        /// <summary>
        /// The journal templates, each with its account and whether it adds a VAT line.
        /// </summary>
        public static List<AccJournalTemplateRow> ListJournalTemplates()
        {
            // One LEFT JOIN query returns every template with its lines, and the rows are grouped
            // per template id in memory.
            using (SqlConnection conn = AccSql.Open())
            {
                // With no configuration row the VAT account is "", so no line counts as a VAT
                // line.
                AccConfigInfo config = GetConfig(conn) ?? new AccConfigInfo();
                string vat = config.VatControl ?? "";
                var rows = AccSql.Query<TemplateLineRow>(conn,
                    @"SELECT j.ID AS Id, j.JournalType, j.JournalDescription, j.CanRemove, a.GLAccountNo
                    FROM dbo.ACCJournals j LEFT JOIN dbo.AccJournalAccounts a ON a.JournalID = j.ID ORDER BY j.JournalType, j.JournalDescription, a.ID;");
                // Account is the first non-blank line that is not the VAT control account. If
                // there is none, it is the VAT account when a VAT line exists, and "" otherwise.
                // IncludesVat needs both a VAT line and another account. For example, lines X and
                // VAT give Account X with VAT; a single VAT line gives Account VAT without it; no
                // lines give "" without it.
                return rows.GroupBy(l => l.Id).Select(g => new AccJournalTemplateRow
                {
                    Id = g.Key,
                    JournalType = g.First().JournalType.Trim(),
                    Description = g.First().JournalDescription.Trim(),
                    CanRemove = g.First().CanRemove,
                    Account = g.Select(l => (l.GLAccountNo ?? "").Trim()).FirstOrDefault(a => a != "" && !a.Equals(vat, StringComparison.OrdinalIgnoreCase))
                                ?? (g.Any(l => (l.GLAccountNo ?? "").Trim().Equals(vat, StringComparison.OrdinalIgnoreCase)) ? vat : ""),
                    IncludesVat = g.Any(l => (l.GLAccountNo ?? "").Trim().Equals(vat, StringComparison.OrdinalIgnoreCase))
                                  && g.Any(l => (l.GLAccountNo ?? "").Trim() != "" && !(l.GLAccountNo ?? "").Trim().Equals(vat, StringComparison.OrdinalIgnoreCase))
                }).ToList();
            }
        }

        /// <summary>
        /// Creates or updates a template: its account, and a VAT line when it includes VAT.
        /// The journal type and description are the key of journal rows posted with them.
        /// </summary>
        public static int SaveJournalTemplate(AccJournalTemplateRow template)
        {
            // The type is upper-cased, so "clnt" is accepted and stored as CLNT.
            string journalType = Trim(template.JournalType).ToUpperInvariant();
            string description = Trim(template.Description);
            if (journalType != "CLNT" && journalType != "SPLR")
                throw new AccSetupException("A journal template is either for customers (CLNT) or for suppliers (SPLR).");
            // The description must have 1 to 100 characters after trimming.
            if (description.Length == 0 || description.Length > 100)
                throw new AccSetupException("Give the template the description its journal rows have (up to 100 characters).");

            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // A missing configuration row counts as an empty one, which only matters when the
                // template includes VAT.
                AccConfigInfo config = GetConfig(conn) ?? new AccConfigInfo();
                // The template account must be active and postable. It is then checked not to be a
                // debtors, creditors or inventory control account.
                RequirePostableAccount(conn, template.Account, "template account");
                string accountControl = Convert.ToString(AccSql.Scalar(conn,
                    "SELECT control_type FROM dbo.AccAccount WHERE account_number = @Number;", new { Number = template.Account.Trim() }));
                if (accountControl == "DEBTORS" || accountControl == "CREDITORS" || accountControl == "INVENTORY")
                    throw new AccSetupException("A template's account cannot be debtors, creditors or inventory control: the journal already posts to the customer or supplier.");
                if (template.IncludesVat && string.IsNullOrWhiteSpace(config.VatControl))
                    throw new AccSetupException("Set the VAT control account first.");

                // The type and description together must be unique. The current template is left
                // out by its Id, so saving it unchanged is not reported as a duplicate.
                if (AccSql.Scalar(conn,
                        "SELECT TOP 1 1 FROM dbo.ACCJournals WHERE JournalType = @Type AND JournalDescription = @Description AND ID <> @Id;",
                        new { Type = journalType, Description = description, template.Id }) != null)
                    throw new AccSetupException(string.Format("There is already a {0} template called '{1}'.", journalType, description));

                // New templates get JournalCD 'C' and CanRemove 1, so templates made here can be
                // deleted later. An Id that is not 0 must still exist.
                int id = template.Id;
                if (id == 0)
                    id = Convert.ToInt32(AccSql.Scalar(conn,
                        @"INSERT dbo.ACCJournals (JournalType, JournalDescription, JournalCD, CanRemove) VALUES (@Type, @Description, 'C', 1);
                                                                SELECT CAST(SCOPE_IDENTITY() AS int);", new { Type = journalType, Description = description }));
                else if (AccSql.Execute(conn,
                        "UPDATE dbo.ACCJournals SET JournalType = @Type, JournalDescription = @Description WHERE ID = @Id;",
                        new { Type = journalType, Description = description, Id = id }) != 1)
                    throw new AccSetupException("That template no longer exists.");

                // The lines are rebuilt each time: all are deleted, then the account line and,
                // when VAT is included, the VAT control line are inserted. Both lines get CD 'D'.
                AccSql.Execute(conn, "DELETE dbo.AccJournalAccounts WHERE JournalID = @Id;", new { Id = id });
                // The insert copies the account's name from the chart and inserts nothing if the
                // number is not found. The template account was checked above; the VAT control
                // account is not checked here.
                const string lineSql = @"INSERT dbo.AccJournalAccounts (JournalID, GLAccountName, GLAccountNo, CD)
                                  SELECT @Id, ISNULL(name, ''), account_number, 'D' FROM dbo.AccAccount WHERE account_number = @Number;";
                AccSql.Execute(conn, lineSql, new { Id = id, Number = template.Account.Trim() });
                if (template.IncludesVat)
                    AccSql.Execute(conn, lineSql, new { Id = id, Number = config.VatControl.Trim() });

                // Header and lines commit together, so a template is never left without its
                // account line.
                scope.Complete();
                return id;
            }
        }

        public static void DeleteJournalTemplate(int id)
        {
            using (var scope = NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                // A null result means the template is gone. CanRemove false marks a template that
                // can be changed but not removed.
                object canRemove = AccSql.Scalar(conn, "SELECT CanRemove FROM dbo.ACCJournals WHERE ID = @Id;", new { Id = id });
                if (canRemove == null)
                    throw new AccSetupException("That template no longer exists.");
                if (!Convert.ToBoolean(canRemove))
                    throw new AccSetupException("This template came with the system and cannot be removed; change its account instead.");
                // The lines are deleted before the header in one batch.
                AccSql.Execute(conn, "DELETE dbo.AccJournalAccounts WHERE JournalID = @Id; DELETE dbo.ACCJournals WHERE ID = @Id;", new { Id = id });
                scope.Complete();
            }
        }

        /// <summary>
        /// One row of the template and line join. GLAccountNo is null for a template with no lines.
        /// </summary>
        private sealed class TemplateLineRow
        {
            public int Id { get; set; }
            public string JournalType { get; set; }
            public string JournalDescription { get; set; }
            public bool CanRemove { get; set; }
            public string GLAccountNo { get; set; }
        }

        /// <summary>
        /// Every description of the customer and supplier journals entered since a date, with
        /// what posts it (its document, a template or a default) and any problem with the
        /// account it would post to.
        /// </summary>
        public static List<AccJournalDescriptionCheckRow> CheckJournalDescriptions(DateTime from)
        {
            // Templates are keyed "TYPE|Description", ignoring case, and only the first one is
            // kept for each key. Accounts are keyed by their trimmed number.
            var templates = ListJournalTemplates().GroupBy(t => t.JournalType + "|" + t.Description, StringComparer.OrdinalIgnoreCase)
                                                  .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            var accounts = ListAccounts().GroupBy(a => a.AccountNumber.Trim(), StringComparer.OrdinalIgnoreCase)
                                         .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            // The public GetConfig is used, so this read and the two lists above each open their
            // own connection.
            AccConfigInfo config = GetConfig() ?? new AccConfigInfo();
            string vat = (config.VatControl ?? "").Trim();
            string layByAccount = (config.LayByDeposits ?? "").Trim();

            // Customer and supplier journal rows dated from the given day onwards are totalled per
            // trimmed description and reason. Rows whose amount rounds to 0.00 or whose
            // description is blank are left out, and reasons are cut to 100 characters.
            var found = AccSql.Query<DescriptionReasonRow>(@"
SELECT 'CLNT' AS JournalType, LTRIM(RTRIM(JournalDesc)) AS Description, LEFT(LTRIM(RTRIM(ISNULL(Reason, ''))), 100) AS Reason,
       COUNT(*) AS Rows, CAST(SUM(Amount) AS decimal(19, 2)) AS Amount, MAX(JournalDate) AS LastDate
FROM dbo.Journal
WHERE JournalDate >= @From AND ROUND(ISNULL(Amount, 0), 2) <> 0 AND LTRIM(RTRIM(ISNULL(JournalDesc, ''))) <> ''
GROUP BY LTRIM(RTRIM(JournalDesc)), LEFT(LTRIM(RTRIM(ISNULL(Reason, ''))), 100)
UNION ALL
SELECT 'SPLR', LTRIM(RTRIM(JournalDesc)), LEFT(LTRIM(RTRIM(ISNULL(Reason, ''))), 100),
       COUNT(*), CAST(SUM(Amount) AS decimal(19, 2)), MAX(JournalDate)
FROM dbo.SupplierJournal
WHERE JournalDate >= @From AND ROUND(ISNULL(Amount, 0), 2) <> 0 AND LTRIM(RTRIM(ISNULL(JournalDesc, ''))) <> ''
GROUP BY LTRIM(RTRIM(JournalDesc)), LEFT(LTRIM(RTRIM(ISNULL(Reason, ''))), 100);", new { From = from.Date });

            var rows = new List<AccJournalDescriptionCheckRow>();
            // The rows are regrouped per type and description, so different reasons merge into one
            // result. For example, reason A with 5 rows, B with 2 and a blank reason with 8 give
            // Rows 15 and CommonReason A, because blank reasons are ignored when picking it.
            foreach (var group in found.GroupBy(f => f.JournalType + "|" + f.Description, StringComparer.OrdinalIgnoreCase))
            {
                DescriptionReasonRow first = group.First();
                var row = new AccJournalDescriptionCheckRow
                {
                    JournalType = first.JournalType,
                    Description = first.Description,
                    Rows = group.Sum(x => x.Rows),
                    Amount = group.Sum(x => x.Amount),
                    LastDate = group.Max(x => x.LastDate),
                    CommonReason = group.Where(x => x.Reason != "").OrderByDescending(x => x.Rows).Select(x => x.Reason).FirstOrDefault() ?? "",
                    CanEdit = true
                };
                AccJournalTemplateRow template;
                // TryGetValue leaves the template null when no template has this key.
                templates.TryGetValue(group.Key, out template);
                // The first matching case decides: posted by its document, then its own template,
                // then the lay-by default for CLNT descriptions starting with "LB", then the
                // Supplier Discount template for SPLR descriptions ending in "% Discount". So an
                // "LB" description that has its own template uses that template.
                if (PostedByDocument(row.JournalType, row.Description))
                {
                    row.PostedBy = "Its document (no template used)";
                    // A description posted by its document has no template to set, so the row is
                    // read-only and reports no problem.
                    row.CanEdit = false;
                    row.Problem = "";
                }
                else if (template != null)
                {
                    row.PostedBy = "Its template";
                    SetFromTemplate(row, template, accounts, vat);
                    row.TemplateId = template.Id;
                }
                else if (row.JournalType == "CLNT" && row.Description.StartsWith("LB", StringComparison.OrdinalIgnoreCase))
                {
                    row.PostedBy = "Lay-by deposits (default)";
                    // Lay-by rows only report a problem when the lay-by account is unset. Unlike
                    // TemplateProblem, they do not check that the account is active or postable.
                    row.Account = layByAccount;
                    row.Problem = layByAccount == "" ? "Lay-by deposits account not set" : "";
                }
                else if (row.JournalType == "SPLR" && row.Description.EndsWith("% Discount", StringComparison.OrdinalIgnoreCase)
                         && templates.TryGetValue("SPLR|Supplier Discount", out AccJournalTemplateRow discount))
                {
                    row.PostedBy = "Supplier Discount template";
                    SetFromTemplate(row, discount, accounts, vat);
                }
                else
                {
                    row.PostedBy = "No template";
                    row.Problem = "No template";
                }
                AccAccountRow account;
                // The account name is filled in for any case that set an account found in the
                // chart.
                if (!string.IsNullOrEmpty(row.Account) && accounts.TryGetValue(row.Account, out account))
                    row.AccountName = account.Name;
                rows.Add(row);
            }
            // Rows with HasProblem first, then editable rows, then by journal type, then the
            // busiest descriptions first.
            return rows.OrderByDescending(r => r.HasProblem).ThenByDescending(r => r.CanEdit).ThenBy(r => r.JournalType).ThenByDescending(r => r.Rows).ToList();
        }

        /// <summary>Posted by the document of a customer or supplier; a template is not needed.</summary>
        private static bool PostedByDocument(string journalType, string description)
        {
            // CLNT descriptions are looked up in the customer list. Every other type uses the
            // supplier list, where any description starting with "CCV" also counts.
            if (journalType == "CLNT")
                return AccPostingRules.CustomerJournalsFromDocuments.Contains(description, StringComparer.OrdinalIgnoreCase);
            return AccPostingRules.SupplierJournalsFromDocuments.Contains(description, StringComparer.OrdinalIgnoreCase)
                   || description.StartsWith("CCV", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// One row of the union query: a description and reason pair with its row count, total and
        /// latest date.
        /// </summary>
        private sealed class DescriptionReasonRow
        {
            public string JournalType { get; set; }
            public string Description { get; set; }
            public string Reason { get; set; }
            public int Rows { get; set; }
            public decimal Amount { get; set; }
            public DateTime? LastDate { get; set; }
        }

        /// <summary>
        /// Copies the template's account and VAT flag onto the check row and records the first
        /// problem found.
        /// </summary>
        private static void SetFromTemplate(AccJournalDescriptionCheckRow row, AccJournalTemplateRow template,
                                            Dictionary<string, AccAccountRow> accounts, string vat)
        {
            row.Account = template.Account;
            row.IncludesVat = template.IncludesVat;
            row.Problem = TemplateProblem(template, accounts, vat);
        }

        /// <summary>
        /// Returns the first problem in a fixed order, or "" when there is none. These are the same
        /// conditions SaveJournalTemplate enforces, so this catches templates whose account changed
        /// after they were saved.
        /// </summary>
        private static string TemplateProblem(AccJournalTemplateRow template, Dictionary<string, AccAccountRow> accounts, string vat)
        {
            if (template == null)
                return "No template";
            if (string.IsNullOrWhiteSpace(template.Account))
                return "Template has no account";
            AccAccountRow account;
            if (!accounts.TryGetValue(template.Account.Trim(), out account))
                return "Account not in the chart";
            if (!account.Active) return "Account inactive";
            if (!account.Postable) return "Account not postable";
            // These control types are compared with exact case here, while RequireControlType
            // ignores case.
            if (account.ControlType == "DEBTORS" || account.ControlType == "CREDITORS" || account.ControlType == "INVENTORY")
                return "Control account";
            if (template.IncludesVat && vat == "")
                return "VAT control account not set";
            return "";
        }

        #endregion

        #region Internals

        /// <summary>
        /// When a transaction already exists, the scope wraps null, so the caller's transaction
        /// decides the outcome and Complete and Dispose do nothing. Otherwise it starts a Required
        /// scope at ReadCommitted with a 60-second timeout.
        /// </summary>
        internal static OwnScope NewScope()
        {
            return new OwnScope(Transaction.Current == null
                ? new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromSeconds(60) })
                : null);
        }

        /// <summary>
        /// A blank number asks the user to choose the account. Otherwise the trimmed number must
        /// exist, be active and be postable, and the label names the setting in each message.
        /// </summary>
        private static void RequirePostableAccount(SqlConnection conn, string accountNumber, string label)
        {
            if (string.IsNullOrWhiteSpace(accountNumber))
                throw new AccSetupException("Choose the " + label + ".");
            AccAccountRow account = AccSql.Query<AccAccountRow>(conn,
                "SELECT " + AccountColumns + " FROM dbo.AccAccount WHERE account_number = @Number;", new { Number = accountNumber.Trim() }).FirstOrDefault();
            if (account == null)
                throw new AccSetupException(string.Format("The {0} {1} does not exist.", label, accountNumber));
            if (!account.Active || !account.Postable)
                throw new AccSetupException(string.Format("The {0} {1} must be active and postable.", label, accountNumber));
        }

        /// <summary>
        /// A missing account reads as "" and fails the match. Control types are compared ignoring
        /// case, and the message shows the type in lower case, as in "marked as debtors control".
        /// </summary>
        private static void RequireControlType(SqlConnection conn, string accountNumber, string controlType, string label)
        {
            string found = Convert.ToString(AccSql.Scalar(conn,
                "SELECT control_type FROM dbo.AccAccount WHERE account_number = @Number;", new { Number = (accountNumber ?? "").Trim() }));
            if (!string.Equals(found, controlType, StringComparison.OrdinalIgnoreCase))
                throw new AccSetupException(string.Format("{0} must be an account marked as {1} control; {2} is not.", label, controlType.ToLowerInvariant(), accountNumber));
        }

        /// <summary>
        /// Turns null into "" so callers can trim and compare without null checks.
        /// </summary>
        private static string Trim(string value)
        {
            return (value ?? "").Trim();
        }

        /// <summary>
        /// Blank or null becomes null and anything else is trimmed, which is how the inventory
        /// group accounts are stored.
        /// </summary>
        private static string NullIfBlank(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        /// <summary>A transaction only owned when the caller has none; a Using block that keeps using Current otherwise.</summary>
        internal sealed class OwnScope : IDisposable
        {
            /// <summary>
            /// Null when the caller already had a transaction, in which case this object does
            /// nothing.
            /// </summary>
            private readonly TransactionScope scope;

            public OwnScope(TransactionScope scope)
            {
                this.scope = scope;
            }

            // Under Mono a scope should end while its connection is still open: Complete commits at once.
            // Where the scope's connections are already closed, Mono's SqlClient commits or rolls back all
            // the same and then reports the closed connection (ObjectDisposedException), which must
            // neither fail a done commit nor hide the caller's own error.
            public void Complete()
            {
                // Completing and disposing at once commits inside the using block, while the
                // connection declared after the scope is still open. The later Dispose from the
                // using statement reaches the same scope again.
                if (scope == null) return;
                scope.Complete();
                // Only an abort caused by ObjectDisposedException is ignored. Any other
                // TransactionAbortedException still propagates, so a real rollback is reported.
                try { scope.Dispose(); }
                catch (TransactionAbortedException ex) when (ex.InnerException is ObjectDisposedException) { }
            }

            public void Dispose()
            {
                // Reaching here without Complete rolls back an owned scope. Only
                // ObjectDisposedException is swallowed, so an exception already leaving the using
                // block is not replaced by it.
                try { if (scope != null) scope.Dispose(); }
                catch (ObjectDisposedException) { }
            }
        }

        #endregion
    }
}
