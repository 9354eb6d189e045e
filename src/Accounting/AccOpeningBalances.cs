/*
 * Reads a trial balance export, checks it and posts it as one opening batch. ParseTrialBalance
 * turns CSV or TSV text into AccTbLine rows and collects notes on anything it skips. Prepare
 * builds an AccOpeningPlan from those rows, the chart of accounts, the configuration and the
 * customer and supplier journals, and records every problem as an Error or Warning check. Post
 * refuses a plan that has blocking errors, has BuildBatch turn it into an AccBatchRequest, and
 * sends that to AccEngine.Post. The DocType and the date Key tie the posted batch to the
 * already-posted check in Prepare.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Turns the trial balance Tormemex reports at cutover into one posted batch.
    ///
    /// The Ferox control accounts (debtors, creditors) are opened from their own files
    /// rather than from their single Tormemex totals:
    ///   customers on the debtors control ............... from Ferox journals
    ///   suppliers on the creditors control ............. from Ferox supplier journals
    ///   every other balance sheet account .............. straight from the trial balance
    ///   net profit ..................................... to retained earnings
    /// </summary>
    public static class AccOpeningBalances
    {
        /// <summary>
        /// Used as the batch type and the document type, and in Prepare's AccPostedDocument lookup,
        /// so a second post for the same cutover date is caught.
        /// </summary>
        public const string DocType = "OPENING";

        /// <summary>
        /// Headings are compared after Normalise, which lower-cases them and keeps only letters, so
        /// "Account No." matches "accountno".
        /// </summary>
        private static readonly string[] AccountHeaders = { "account", "accountnumber", "accountno", "accno", "acc", "number", "code", "glaccount", "accountcode" };
        private static readonly string[] NameHeaders = { "name", "accountname", "description", "accountdescription" };
        private static readonly string[] DebitHeaders = { "debit", "debits", "dr", "debitamount" };
        private static readonly string[] CreditHeaders = { "credit", "credits", "cr", "creditamount" };
        /// <summary>
        /// A column named "amount" or "net" is read as one signed balance, positive for a debit.
        /// </summary>
        private static readonly string[] BalanceHeaders = { "balance", "closingbalance", "amount", "nett", "net" };

        // --------------------------------------------------------------------------- import

        /// Parse a trial balance extract. Header row must include account and debit/credit
        /// (or balance) columns; any order, any of the usual names.
        public static List<AccTbLine> ParseTrialBalance(string csv, out List<string> notes)
        {
            notes = new List<string>();
            var lines = new List<AccTbLine>();
            if (string.IsNullOrWhiteSpace(csv))
            {
                notes.Add("The file is empty.");
                return lines;
            }

            // Bare CR and CRLF both become LF, so each row index matches a line of the file and i
            // + 1 is the line number given in notes.
            var rows = csv.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            char delim = DetectDelimiter(rows);

            int cAcct = -1, cName = -1, cDebit = -1, cCredit = -1, cBal = -1;
            int headerRow = -1;
            // Stops at the first row that names an account column and either both debit and credit
            // columns or a balance column.
            for (int i = 0; i < rows.Length && headerRow < 0; i++)
            {
                var cells = SplitCsvLine(rows[i], delim);
                for (int c = 0; c < cells.Count; c++)
                {
                    string h = Normalise(cells[c]);
                    // The else-if chain lets one cell fill only one role, and the first matching
                    // cell for a role wins.
                    if (cAcct < 0 && AccountHeaders.Contains(h)) cAcct = c;
                    else if (cName < 0 && NameHeaders.Contains(h)) cName = c;
                    else if (cDebit < 0 && DebitHeaders.Contains(h)) cDebit = c;
                    else if (cCredit < 0 && CreditHeaders.Contains(h)) cCredit = c;
                    else if (cBal < 0 && BalanceHeaders.Contains(h)) cBal = c;
                }
                if (cAcct >= 0 && ((cDebit >= 0 && cCredit >= 0) || cBal >= 0))
                {
                    headerRow = i;
                }
                else
                {
                    // A row that is not a complete heading is discarded whole, so a partial match
                    // such as a "Code" title line does not leak column positions into the next
                    // row.
                    cAcct = cName = cDebit = cCredit = cBal = -1;
                }
            }

            // A balance column is used only when a heading was found without both debit and credit
            // columns; with both present, debit and credit win.
            bool singleBalance = headerRow >= 0 && (cDebit < 0 || cCredit < 0);
            if (headerRow < 0)
            {
                // No heading row: fall back to account,name,debit,credit.
                cAcct = 0; cName = 1; cDebit = 2; cCredit = 3;
                notes.Add("No column headings were found, so the columns are read as account, name, debit, credit.");
            }

            // With no heading, headerRow is still -1, so reading starts at the first row.
            for (int i = headerRow + 1; i < rows.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(rows[i])) continue;
                var cells = SplitCsvLine(rows[i], delim);
                string acct = Cell(cells, cAcct).Trim();
                // Totals rows, titles and other text in the account column fail here and are
                // reported, not imported.
                if (!AccSetupDL.IsValidAccountNumber(acct))
                {
                    // Rows of empty cells, such as ",,,", are passed over without a note.
                    if (acct.Length == 0 && cells.All(sc => sc.Trim().Length == 0)) continue;
                    // The offending text is cut to 40 characters so a long line does not flood the
                    // notes.
                    notes.Add(string.Format("Line {0} skipped: '{1}' is not an account number.", i + 1, acct.Length > 40 ? acct.Substring(0, 40) : acct));
                    continue;
                }

                decimal dr, cr;
                string error;
                if (singleBalance)
                {
                    if (!TryParseAmount(Cell(cells, cBal), out decimal bal, out error))
                    {
                        notes.Add(string.Format("Line {0} ({1}): {2}", i + 1, acct, error));
                        continue;
                    }
                    // Splits the signed balance: 500 gives debit 500, -300 gives credit 300, and 0
                    // gives neither.
                    dr = bal > 0 ? bal : 0; cr = bal < 0 ? -bal : 0;
                }
                else
                {
                    if (!TryParseAmount(Cell(cells, cDebit), out dr, out error))
                    {
                        notes.Add(string.Format("Line {0} ({1}): {2}", i + 1, acct, error));
                        continue;
                    }
                    if (!TryParseAmount(Cell(cells, cCredit), out cr, out string creditError))
                    {
                        notes.Add(string.Format("Line {0} ({1}): {2}", i + 1, acct, creditError));
                        continue;
                    }
                    // A negative debit is just a credit balance: re-bucket it rather than
                    // leaving a negative debit the entry engine would reject.
                    if (dr < 0) { cr -= dr; dr = 0; }
                    // The net is kept: debit -5 and credit -3 become debit 0 and credit 2, the
                    // same -2 as before.
                    if (cr < 0) { dr -= cr; cr = 0; }
                }

                // LineNo is the 1-based line in the file, so later checks can point back to the
                // source row.
                lines.Add(new AccTbLine
                {
                    LineNo = i + 1,
                    AccountNumber = acct,
                    AccountName = Cell(cells, cName).Trim(),
                    Debit = AccMoney.Round(dr),
                    Credit = AccMoney.Round(cr)
                });
            }

            return lines;
        }

        /// "15 420.50", "(250.00)", "250.00-", "R 1,234.56", "". Empty is zero.
        public static bool TryParseAmount(string text, out decimal amount, out string error)
        {
            amount = 0;
            error = null;
            // Non-breaking spaces, spaces and every R or r are removed first, so "15 420.50"
            // becomes "15420.50" and "R 1,234.56" becomes "1,234.56".
            string t = (text ?? "").Trim().Replace("\u00A0", "").Replace(" ", "").Replace("R", "").Replace("r", "");
            // An empty cell or a lone dash counts as zero and succeeds.
            if (t.Length == 0 || t == "-") return true;

            bool neg = false;
            if (t.StartsWith("(") && t.EndsWith(")")) { neg = true; t = t.Substring(1, t.Length - 2); }
            if (t.EndsWith("-")) { neg = true; t = t.Substring(0, t.Length - 1); }
            // A leading minus flips the sign, so "(-5)" ends up positive, while a trailing minus
            // or brackets make it negative.
            if (t.StartsWith("-")) { neg = !neg; t = t.Substring(1); }

            // Decide which of '.' and ',' is the decimal point, and which groups thousands.
            int lastDot = t.LastIndexOf('.');
            int lastComma = t.LastIndexOf(',');
            // When both marks appear, the later one is the decimal point: "1,234.56" drops the
            // commas and "1.234,56" drops the dots, and both give 1234.56.
            if (lastDot >= 0 && lastComma >= 0)
            {
                char grouping = lastDot > lastComma ? ',' : '.';
                t = t.Replace(grouping.ToString(), "");
                t = t.Replace(',', '.');
            }
            else if (lastComma >= 0)
            {
                int digitsAfter = t.Length - lastComma - 1;
                // A single comma followed by at most two digits is a decimal comma ("1,5" is 1.5);
                // otherwise commas group thousands ("1,234" is 1234).
                t = t.Count(ch => ch == ',') == 1 && digitsAfter <= 2 ? t.Replace(',', '.') : t.Replace(",", "");
            }
            else if (t.Count(ch => ch == '.') > 1)
            {
                // Several dots with no comma can only be grouping, so "1.234.567" is 1234567.
                t = t.Replace(".", "");
            }

            // Only a decimal point is allowed here; the sign was already stripped, so text such as
            // "--5" or "12a" fails and the error quotes the original cell.
            if (!decimal.TryParse(t, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
            {
                error = string.Format("'{0}' is not an amount.", text);
                return false;
            }
            if (neg) amount = -amount;
            return true;
        }

        static char DetectDelimiter(string[] lines)
        {
            string sample = string.Join("\n", lines.Take(10));
            // Counts each delimiter in the first ten rows. The sort is stable, so a tie goes to
            // ';', then tab, then ','; a file with none of them gets ';'.
            return new[] { ';', '\t', ',' }.OrderByDescending(c => sample.Count(ch => ch == c)).First();
        }

        /// <summary>Split one CSV/TSV line, honouring double quotes and "" escapes.</summary>
        internal static List<string> SplitCsvLine(string line, char delimiter)
        {
            var result = new List<string>();
            var cur = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (inQuotes)
                {
                    // Inside quotes a doubled quote is one literal quote, and a delimiter is kept
                    // as text.
                    if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { cur.Append('"'); i++; }
                    else if (ch == '"') inQuotes = false;
                    else cur.Append(ch);
                }
                else if (ch == '"') inQuotes = true;
                else if (ch == delimiter) { result.Add(cur.ToString()); cur.Clear(); }
                else cur.Append(ch);
            }
            // The last field is always added, so an empty line yields one empty cell and a
            // trailing delimiter yields a final empty cell.
            result.Add(cur.ToString());
            return result;
        }

        private static string Cell(List<string> cells, int index)
        {
            // Out-of-range or missing columns read as empty, which TryParseAmount treats as zero
            // and the name as blank.
            return index < 0 || index >= cells.Count ? "" : cells[index];
        }

        private static string Normalise(string heading)
        {
            return new string((heading ?? "").ToLowerInvariant().Where(char.IsLetter).ToArray());
        }

        // ------------------------------------------------------------------ prepare / checks

        /// <summary>Work out what the opening batch will look like, and what is wrong with it.</summary>
        public static AccOpeningPlan Prepare(IList<AccTbLine> lines, DateTime cutoverDate)
        {
            // Time of day is dropped, so the key and the journal cut-off both use the whole day.
            var plan = new AccOpeningPlan { CutoverDate = cutoverDate.Date };
            plan.Lines.AddRange(lines);
            var checks = plan.Checks;

            // Without a configuration the control, retained earnings and suspense accounts are
            // unknown, so only this check is returned, with Lines still filled.
            plan.Config = AccSetupDL.GetConfig();
            if (plan.Config == null)
            {
                checks.Add(Error("There is no accounting configuration (AccConfig)."));
                return plan;
            }

            // Account numbers are matched without regard to case, the same way Same and the
            // duplicate grouping compare them.
            var chart = AccSetupDL.ListAccounts().ToDictionary(a => a.AccountNumber, StringComparer.OrdinalIgnoreCase);

            using (var conn = AccSql.Open())
            {
                // Looks for a batch already posted under the same type and date key that
                // BuildBatch uses.
                object posted = AccSql.Scalar(conn,
                    "SELECT BatchId FROM dbo.AccPostedDocument WHERE DocType = @Type AND DocKey = @Key;",
                    new { Type = DocType, Key = Key(plan.CutoverDate) });
                if (posted != null)
                    checks.Add(Error(string.Format("The opening balances for {0:yyyy-MM-dd} are already posted (batch {1}). Reverse that batch first to post them again.", plan.CutoverDate, posted)));

                if (lines.Count == 0) checks.Add(Error("The trial balance has no account lines."));

                // A duplicated account is reported once, with its count, and each copy still goes
                // through the checks below.
                foreach (var g in lines.GroupBy(l => l.AccountNumber, StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1))
                    checks.Add(Error(string.Format("Account {0} appears {1} times.", g.Key, g.Count())));

                decimal plNet = 0;
                foreach (var tb in lines)
                {
                    // A missing account is an error even when its balance is zero.
                    if (!chart.TryGetValue(tb.AccountNumber, out var acct))
                    {
                        checks.Add(Error(string.Format("Account {0} ({1}) is not in the chart of accounts. Add it first.", tb.AccountNumber, tb.AccountName)));
                        continue;
                    }
                    // Zero balances need no postable account and add nothing to the profit figure.
                    if (tb.Balance == 0) continue;
                    // Types 1 and 2 are the accounts BuildBatch leaves out and sends to retained
                    // earnings, so they are summed here whether or not they are active or
                    // postable.
                    if (acct.AccountTypeId == AccReports.IncomeType || acct.AccountTypeId == AccReports.ExpenseType)
                    {
                        plNet += tb.Balance;
                    }
                    else if (!acct.Active || !acct.Postable)
                    {
                        checks.Add(Error(string.Format("Account {0} has a balance but is {1}.", tb.AccountNumber, acct.Active ? "a summary account" : "inactive")));
                    }
                }

                plan.ProfitAndLossBalance = plNet;
                // Only a warning: the amount is still posted, on retained earnings.
                if (plNet != 0)
                    checks.Add(Warning(string.Format(
                        "Income and expense accounts still have a net balance of {0:N2}; it will be opened on retained earnings ({1}). Check that Tormemex's year end was done.",
                        plNet, plan.Config.RetainedEarnings)));

                if (plan.TotalDebit != plan.TotalCredit)
                    checks.Add(Error(string.Format("The trial balance does not balance: debits {0:N2}, credits {1:N2}, difference {2:N2}.", plan.TotalDebit, plan.TotalCredit, plan.TotalDebit - plan.TotalCredit)));

                // Sums every line on the control account, so a duplicated control line adds into
                // the figure.
                plan.DebtorsTb = lines.Where(l => Same(l.AccountNumber, plan.Config.DebtorsControl)).Sum(l => l.Balance);
                plan.CreditorsTb = lines.Where(l => Same(l.AccountNumber, plan.Config.CreditorsControl)).Sum(l => l.Balance);

                // Per customer net of journal amounts dated strictly before cutover, on trimmed
                // codes with blanks left out. Sums run at four decimals and are then rounded to
                // cents, and nets of zero are dropped, so no zero lines reach the batch.
                plan.Customers.AddRange(AccSql.Query<AccEntityBalance>(conn, @"SELECT 'C' AS EntityType, LTRIM(RTRIM(Client)) AS EntityCode, CAST(ROUND(SUM(CAST(Amount AS DECIMAL(19, 4))), 2) AS DECIMAL(19, 2)) AS Balance
                      FROM dbo.Journal WHERE JournalDate < @Cutover AND LTRIM(RTRIM(ISNULL(Client, ''))) <> ''
                      GROUP BY LTRIM(RTRIM(Client)) HAVING ROUND(SUM(CAST(Amount AS DECIMAL(19, 4))), 2) <> 0 ORDER BY EntityCode;",
                    new { Cutover = plan.CutoverDate }));
                plan.Suppliers.AddRange(AccSql.Query<AccEntityBalance>(conn, @"SELECT 'S' AS EntityType, LTRIM(RTRIM(Supplier)) AS EntityCode, CAST(ROUND(SUM(CAST(Amount AS DECIMAL(19, 4))), 2) AS DECIMAL(19, 2)) AS Balance
                      FROM dbo.SupplierJournal WHERE JournalDate < @Cutover AND LTRIM(RTRIM(ISNULL(Supplier, ''))) <> ''
                      GROUP BY LTRIM(RTRIM(Supplier)) HAVING ROUND(SUM(CAST(Amount AS DECIMAL(19, 4))), 2) <> 0 ORDER BY EntityCode;",
                    new { Cutover = plan.CutoverDate }));

                // These errors block Post unless differences go to suspense, and Post recognises
                // them by their opening words, so the message text must keep starting with
                // "Debtors control" or "Creditors control".
                if (plan.DebtorsDifference != 0)
                    checks.Add(Error(string.Format(
                        "Debtors control {0} is {1:N2} in the trial balance but the customers in Ferox add up to {2:N2} (difference {3:N2}).",
                        plan.Config.DebtorsControl, plan.DebtorsTb, plan.DebtorsSubLedger, plan.DebtorsDifference)));
                if (plan.CreditorsDifference != 0)
                    checks.Add(Error(string.Format(
                        "Creditors control {0} is {1:N2} in the trial balance but the suppliers in Ferox add up to {2:N2} (difference {3:N2}).",
                        plan.Config.CreditorsControl, plan.CreditorsTb, plan.CreditorsSubLedger, plan.CreditorsDifference)));
            }

            return plan;
        }

        /// <summary>
        /// The batch that will be posted. The control accounts are opened from the Ferox
        /// customer and supplier journals; everything else straight off the trial balance.
        /// </summary>
        public static AccBatchRequest BuildBatch(AccOpeningPlan plan, bool differencesToSuspense)
        {
            var c = plan.Config;
            // The description dates the trial balance to the day before cutover, while the batch
            // itself is dated on the cutover date.
            var batch = new AccBatchRequest
            {
                BatchType = DocType,
                TxDate = plan.CutoverDate,
                DocType = DocType,
                DocKey = Key(plan.CutoverDate),
                Reference = "OPENING " + Key(plan.CutoverDate),
                Description = string.Format("Opening balances from the Tormemex trial balance at {0:yyyy-MM-dd}", plan.CutoverDate.AddDays(-1))
            };

            // Income and expense accounts are left out: their net goes to retained earnings.
            // The control accounts are built from the sub-ledgers below.
            var skip = new HashSet<string>(
                AccSetupDL.ListAccounts()
                    .Where(a => a.AccountTypeId == AccReports.IncomeType || a.AccountTypeId == AccReports.ExpenseType)
                    .Select(a => a.AccountNumber), StringComparer.OrdinalIgnoreCase);

            // Reads the chart again for the skip set, so a change made since Prepare affects which
            // accounts count as income and expense.
            foreach (var tb in plan.Lines.Where(l => l.Balance != 0))
            {
                // Control lines from the trial balance are dropped and replaced by one line per
                // customer or supplier below; without this the controls would be opened twice.
                if (Same(tb.AccountNumber, c.DebtorsControl) || Same(tb.AccountNumber, c.CreditorsControl)) continue;
                if (skip.Contains(tb.AccountNumber)) continue;
                batch.Lines.Add(Line(tb.AccountNumber, tb.Balance, null, null, tb.AccountName));
            }

            if (plan.ProfitAndLossBalance != 0)
                batch.Lines.Add(Line(c.RetainedEarnings, plan.ProfitAndLossBalance, null, null, "Income and expense balances at cutover"));

            // Each customer balance goes on the debtors control, tagged "C" with the customer
            // code; suppliers likewise go on the creditors control with "S".
            foreach (var cust in plan.Customers)
                batch.Lines.Add(Line(c.DebtorsControl, cust.Balance, "C", cust.EntityCode, null));
            foreach (var sup in plan.Suppliers)
                batch.Lines.Add(Line(c.CreditorsControl, sup.Balance, "S", sup.EntityCode, null));

            // Since the controls now total the sub-ledgers rather than the trial balance, the
            // difference lines on the suspense account are what let the batch still balance.
            if (differencesToSuspense)
            {
                if (plan.DebtorsDifference != 0)
                    batch.Lines.Add(Line(c.OpeningBalanceSuspense, plan.DebtorsDifference, null, null, "Debtors control vs Ferox customers at cutover"));
                if (plan.CreditorsDifference != 0)
                    batch.Lines.Add(Line(c.OpeningBalanceSuspense, plan.CreditorsDifference, null, null, "Creditors control vs Ferox suppliers at cutover"));
            }

            return batch;
        }

        /// <summary>Post it. Refuses if anything in the plan is an error.</summary>
        public static int Post(AccOpeningPlan plan, bool differencesToSuspense, string user, bool canPostLocked)
        {
            // Warnings never block. When differences go to suspense, the two control-difference
            // errors are let through because BuildBatch posts them to suspense.
            var errors = plan.Checks.Where(c => c.Level == "Error" &&
                !(differencesToSuspense && (c.Message.StartsWith("Debtors control") || c.Message.StartsWith("Creditors control")))).Select(c => c.Message).ToList();
            if (errors.Count > 0) throw new AccPostingException(errors);

            AccBatchRequest req = BuildBatch(plan, differencesToSuspense);
            // Complete is reached only when AccEngine.Post returns without throwing.
            using (AccSetupDL.OwnScope scope = AccSetupDL.NewScope())
            using (SqlConnection conn = AccSql.Open())
            {
                int id = AccEngine.Post(conn, req, user, canPostLocked);
                scope.Complete();
                return id;
            }
        }

        // ---------------------------------------------------------------- shared helpers

        static AccEntryLine Line(string account, decimal balance, string entityType, string entityCode, string description)
        {
            // Positive balances become debits and others credits of the negated amount; callers
            // pass non-zero balances.
            var l = balance > 0 ? AccEntryLine.Dr(account, balance, description) : AccEntryLine.Cr(account, -balance, description);
            if (entityType != null) l.For(entityType, entityCode);
            return l;
        }

        /// <summary>
        /// Fixed yyyy-MM-dd text, used as the document key and in the batch reference.
        /// </summary>
        static string Key(DateTime cutover) { return cutover.ToString("yyyy-MM-dd"); }

        static bool Same(string a, string b)
        {
            // Null reads as empty, and spaces and case are ignored when matching account numbers
            // from the file against the configuration.
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        static AccOpeningCheck Error(string message) { return new AccOpeningCheck { Level = "Error", Message = message }; }
        static AccOpeningCheck Warning(string message) { return new AccOpeningCheck { Level = "Warning", Message = message }; }
    }
}
