/*
 * Keeps bank and cash books and turns two kinds of input into posting batches: cashbook lines
 * entered directly, and bank-statement lines that have been mapped. It also tracks which ledger
 * entries have cleared the bank. CSV or OFX text is parsed into import lines. ImportStatement
 * saves them and skips duplicates. MapLine or AutoMap then link them to a customer, supplier or GL
 * mapping, and ProcessStatementLines posts them through PostCashbook and BuildCashbookBatches.
 * Clearing is recorded as dbo.AccBankRecon rows, created by ProcessStatementLines, AutoMatch and
 * SetReconciled and totalled by GetReconSummary. SaveReconStatement stamps those rows with a
 * statement id, and after that SetReconciled will not undo them.
 */
namespace EldaRia.Accounting
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;

    /// <summary>
    /// Bank and cash books, the cashbook, statement import and mapping, and bank reconciliation.
    /// Each book in `dbo.AccBankAccounts` carries the GL bank account its postings go to.
    /// </summary>
    public static class AccBank
    {
        // ---- Bank and till books (dbo.AccBankAccounts) ------------------

        private const string BankColumns = @"id AS Id, name AS Name, ISNULL(category, 'BANK') AS Category, ISNULL(institution_name, '') AS Institution,
            ISNULL(institution_account, '') AS InstitutionAccount, ISNULL(branch_name, '') AS BranchName, ISNULL(branch_code, '') AS BranchCode,
            ISNULL(description, '') AS Description, CAST(CASE WHEN active IN ('1', 'Y', 't', 'T') THEN 1 ELSE 0 END AS bit) AS Active,
            CAST(CASE WHEN is_default IN ('1', 'Y', 't', 'T') THEN 1 ELSE 0 END AS bit) AS IsDefault, ISNULL(account_number, '') AS AccountNumber";

        /// <summary>
        /// Shared by ListStatement, MapLine and ProcessStatementLines. The statement's Credit
        /// column is read as MoneyIn and its Debit column as MoneyOut. Both are rounded to two
        /// places, and nulls read as zero. MappedTo joins the mapping's CDG, entity number and
        /// description with spaces, and is empty when MappingID matches no mapping row.
        /// ListStatement appends a filter that runs up to, but not including, the day after To, so
        /// the whole of the To day is listed.
        /// </summary>
        private const string StatementSelect = @"SELECT s.ID AS Id, s.BankAccount, s.GLAccount, ISNULL(s.TransactionID, '') AS TransactionId, s.TransactionDate,
                ISNULL(s.TransactionReference, '') AS Reference, ISNULL(s.TransactionDescription, '') AS Description,
                CAST(ROUND(ISNULL(s.Credit, 0), 2) AS decimal(19,2)) AS MoneyIn, CAST(ROUND(ISNULL(s.Debit, 0), 2) AS decimal(19,2)) AS MoneyOut,
                CAST(ROUND(ISNULL(s.Balance, 0), 2) AS decimal(19,2)) AS Balance, ISNULL(s.Reconciled, 0) AS Reconciled, ISNULL(s.ReconReference, '') AS ReconReference,
                ISNULL(s.Mapped, 0) AS Mapped, ISNULL(s.MappingID, 0) AS MappingId,
                CASE WHEN m.ID IS NULL THEN '' ELSE m.CDG + ' ' + ISNULL(m.EntityNumber, '') + ' ' + ISNULL(m.Description, '') END AS MappedTo, s.BatchId
            FROM dbo.AccBankStatement s LEFT JOIN dbo.AccBSMappings m ON m.ID = s.MappingID";

        /// <summary>
        /// Gives one row per ledger entry, joined to its batch. An entry counts as reconciled
        /// exactly when a dbo.AccBankRecon row points at it. StatementLineId stays null when that
        /// row was made by SetReconciled, which links no statement line. Receipt is the entry's
        /// debit and Payment its credit. ListReconLines narrows this to one account up to To and
        /// keeps entries dated before From only while they have no recon row, so old uncleared
        /// items go on showing in later periods.
        /// </summary>
        private const string ReconSelect = @"SELECT e.Id AS EntryId, e.BatchId, b.TxDate, b.BatchType, b.Reference, ISNULL(e.Description, b.Description) AS Description,
                e.Debit AS Receipt, e.Credit AS Payment, CAST(CASE WHEN r.EntryId IS NULL THEN 0 ELSE 1 END AS bit) AS Reconciled, r.StatementLineId
            FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId LEFT JOIN dbo.AccBankRecon r ON r.EntryId = e.Id";

        /// <summary>
        /// Reads every book ordered by name and filters in memory. activeOnly drops only the books
        /// whose active column holds none of the values that BankColumns reads as true.
        /// </summary>
        public static List<AccBankAccountRow> ListBankAccounts(bool activeOnly = false) =>
            AccSql.Query<AccBankAccountRow>(
                "SELECT " + BankColumns + " FROM dbo.AccBankAccounts ORDER BY name;")
                .Where(b => !activeOnly || b.Active)
                .ToList();

        /// <summary>
        /// Returns null when no book has the id. PostCashbook, ImportStatement and the other
        /// callers turn that null into their own error.
        /// </summary>
        public static AccBankAccountRow GetBankAccount(int id) =>
            AccSql.Query<AccBankAccountRow>("SELECT " + BankColumns + " FROM dbo.AccBankAccounts WHERE id = @Id;",
                new { Id = id }).FirstOrDefault();

        /// <summary>
        /// Save a bank or cash book. The GL account has to exist, be active, be postable, and be marked
        /// as a bank account on the chart of accounts, and it can belong to only one book.
        /// </summary>
        public static int SaveBankAccount(AccBankAccountRow book)
        {
            // The name and the GL number are trimmed once, so " 1000 " and "1000" are the same
            // account both for the checks below and for the stored value.
            var name = (book.Name ?? "").Trim();
            var number = (book.AccountNumber ?? "").Trim();
            if (name.Length == 0)
            {
                throw new AccSetupException("Give the bank or cash book a name.");
            }
            // All checks and the write share one connection inside one transaction scope. Any
            // exception before scope.Complete, including the default-flag reset, leaves
            // dbo.AccBankAccounts unchanged.
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                // The GL account must exist, be active, be postable and have control_type BANK.
                // These are checked in that order and each failure gives its own message.
                var account = AccSql.Query<AccAccountRow>(cx,
                    @"SELECT account_number AS AccountNumber, name AS Name, ISNULL(active, 0) AS Active, postable AS Postable,
                        control_type AS ControlType FROM dbo.AccAccount WHERE account_number = @Number;",
                    new { Number = number }).FirstOrDefault();
                if (account == null)
                {
                    throw new AccSetupException($"GL account {number} does not exist.");
                }
                if (!account.Active || !account.Postable)
                {
                    throw new AccSetupException($"GL account {number} must be active and postable.");
                }
                if (account.ControlType != "BANK")
                {
                    throw new AccSetupException(
                        $"GL account {number} is not marked as a bank account; mark it on the chart of accounts first.");
                }
                // Both uniqueness checks exclude the book's own id, so saving an existing book
                // unchanged passes. A new book has Id 0 and is compared against every row.
                // Equality here follows the database collation.
                if (AccSql.Scalar(cx, "SELECT TOP 1 1 FROM dbo.AccBankAccounts WHERE name = @Name AND id <> @Id;",
                        new { Name = name, book.Id }) != null)
                {
                    throw new AccSetupException($"There is already a bank or cash book called '{name}'.");
                }
                // This keeps one GL account to one book. ProcessStatementLines finds a statement
                // line's book by account number alone, and DeleteBankAccount finds a book's
                // statement lines the same way.
                if (AccSql.Scalar(cx, "SELECT TOP 1 1 FROM dbo.AccBankAccounts WHERE account_number = @Number AND id <> @Id;",
                        new { Number = number, book.Id }) != null)
                {
                    throw new AccSetupException($"GL account {number} already belongs to another bank or cash book.");
                }

                // The values are normalised once and used for either the insert or the update.
                // Category defaults to BANK and is trimmed and upper-cased, null text fields
                // become empty strings, and the two flags are stored as '1' or '0', which
                // BankColumns reads back as true or false.
                var values = new
                {
                    book.Id,
                    Name = name,
                    Category = string.IsNullOrWhiteSpace(book.Category) ? "BANK" : book.Category.Trim().ToUpperInvariant(),
                    Institution = book.Institution ?? "",
                    InstitutionAccount = book.InstitutionAccount ?? "",
                    BranchName = book.BranchName ?? "",
                    BranchCode = book.BranchCode ?? "",
                    Description = book.Description ?? "",
                    Active = book.Active ? "1" : "0",
                    IsDefault = book.IsDefault ? "1" : "0",
                    Number = number
                };
                int id;
                // Id 0 means a new row. SCOPE_IDENTITY in the same batch returns the id that this
                // insert created.
                if (book.Id == 0)
                {
                    id = Convert.ToInt32(AccSql.Scalar(cx, @"INSERT dbo.AccBankAccounts (name, category, institution_name, institution_account, branch_name, branch_code,
                            description, active, is_default, account_number)
                        VALUES (@Name, @Category, @Institution, @InstitutionAccount, @BranchName, @BranchCode, @Description, @Active, @IsDefault, @Number);
                        SELECT CAST(SCOPE_IDENTITY() AS int);", values));
                }
                else if (AccSql.Execute(cx,
                        @"UPDATE dbo.AccBankAccounts SET name = @Name, category = @Category, institution_name = @Institution,
                            institution_account = @InstitutionAccount, branch_name = @BranchName, branch_code = @BranchCode, description = @Description,
                            active = @Active, is_default = @IsDefault, account_number = @Number WHERE id = @Id;",
                        values) != 1)
                {
                    // An update that touches no row means the book was deleted after it was
                    // loaded. The exception leaves the scope incomplete, so nothing is committed.
                    throw new AccSetupException("That bank or cash book no longer exists.");
                }
                else
                {
                    id = book.Id;
                }
                // This runs after the insert or update, so the new id is known. Clearing
                // is_default on every other row leaves this book as the only default.
                if (book.IsDefault)
                {
                    AccSql.Execute(cx, "UPDATE dbo.AccBankAccounts SET is_default = '0' WHERE id <> @Id;", new { Id = id });
                }
                scope.Complete();
                return id;
            }
        }

        public static void DeleteBankAccount(int id)
        {
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                // The book is loaded first because its GL number, not its id, is what statement
                // lines carry.
                var book = AccSql.Query<AccBankAccountRow>(cx,
                    "SELECT " + BankColumns + " FROM dbo.AccBankAccounts WHERE id = @Id;", new { Id = id }).FirstOrDefault();
                if (book == null)
                {
                    throw new AccSetupException("That bank or cash book no longer exists.");
                }
                // Only imported statement lines block deletion. Once any line exists on the book's
                // GL number, the book can only be made inactive.
                if (AccSql.Scalar(cx, "SELECT TOP 1 1 FROM dbo.AccBankStatement WHERE GLAccount = @Number;",
                        new { Number = book.AccountNumber }) != null)
                {
                    throw new AccSetupException(
                        "Bank statements have been imported for this book; make it inactive instead.");
                }
                AccSql.Execute(cx, "DELETE dbo.AccBankAccounts WHERE id = @Id;", new { Id = id });
                scope.Complete();
            }
        }

        // ---- The cashbook -----------------------------------------------

        /// <summary>
        /// Turn cashbook lines into posting batches. Each line is one receipt (money in) or one payment
        /// (money out) of the bank or cash book, against a GL account, a customer or a supplier; a
        /// customer or supplier lands on the debtors or creditors control account with the entity
        /// recorded on the line. A standard-rated tax type splits the VAT onto the VAT control account.
        /// </summary>
        public static List<AccBatchRequest> BuildCashbookBatches(
            AccBankAccountRow book, IList<AccCashbookLine> lines, List<string> problems)
        {
            // Problems are collected, not thrown. A faulty line adds a "Line n:" message and is
            // skipped, and the other lines still produce requests. PostCashbook refuses to post
            // when any problem was added. An empty list of lines gives an empty list of requests
            // and no problem.
            var requests = new List<AccBatchRequest>();
            // Without a book with a GL number, no line is examined and a single problem is
            // reported.
            if (book == null || string.IsNullOrWhiteSpace(book.AccountNumber))
            {
                problems.Add("Choose the bank or cash book.");
                return requests;
            }

            AccConfigInfo config;
            List<TaxTypeInfo> taxTypes;
            Dictionary<string, AccAccountInfo> accountsByNumber;
            // Settings, tax types and the accounts named on Account lines are read on one
            // short-lived connection before the loop, so the loop itself does no database work.
            // When no config row exists, a new AccConfigInfo is used instead.
            using (var cx = AccSql.Open())
            {
                config = AccSql.Query<AccConfigInfo>(cx, @"SELECT TOP 1 DebtorsControl, CreditorsControl, VatControl FROM dbo.AccConfig ORDER BY ID;")
                    .FirstOrDefault() ?? new AccConfigInfo();
                taxTypes = AccSql.Query<TaxTypeInfo>(cx,
                    @"SELECT id AS Id, name AS Name, amount AS Rate, vat_report_class AS ReportClass FROM dbo.AccTaxTypes;");
                // Only the numbers on Account lines are loaded as GL accounts. On Customer and
                // Supplier lines the number is an entity number, not a GL account.
                accountsByNumber = AccEngine.LoadAccounts(cx, lines.Where(l => l.LineType == "Account")
                    .Select(l => (l.Number ?? "").Trim()));
            }

            var lineNo = 0;
            foreach (var line in lines)
            {
                // lineNo counts every line, skipped ones included, so each message names the
                // line's position in the caller's list, starting from 1.
                lineNo++;
                var prefix = "Line " + lineNo + ": ";
                var number = (line.Number ?? "").Trim();
                // Direction comes from IsReceipt, never from the sign, so any amount that is zero
                // or negative after AccMoney.Round is refused.
                var amount = AccMoney.Round(line.AmountIncl);
                if (amount <= 0)
                {
                    problems.Add(prefix + "the amount must be above zero.");
                    continue;
                }
                if (number.Length == 0)
                {
                    // The message names the line type in lower case, or "account" when LineType is
                    // null.
                    problems.Add(prefix + "choose the " + (line.LineType ?? "account").ToLowerInvariant() + ".");
                    continue;
                }

                // A blank description becomes null. The bank entry then falls back to the batch
                // description, and the counterpart entries get null.
                var lineDescription = string.IsNullOrWhiteSpace(line.Description) ? null : line.Description.Trim();
                var request = new AccBatchRequest
                {
                    BatchType = line.IsReceipt ? "RCPT" : "PAY",
                    TxDate = line.Date.Date,
                    Reference = string.IsNullOrWhiteSpace(line.Reference)
                        ? (line.IsReceipt ? "CB-RCPT" : "CB-PAY") : line.Reference.Trim(),
                    Description = $"{(line.IsReceipt ? "Received into" : "Paid from")} {book.Name} {number}{(lineDescription == null ? "" : ": " + lineDescription)}"
                };
                // Money into the bank is a debit (+), money out is a credit (-); the counterpart is the opposite.
                var bankSign = line.IsReceipt ? -1 : 1;
                // The bank line is added first. For a receipt of 115, bankSign is -1, so the bank
                // gets +115 (a debit) and the counterpart lines together get -115 (a credit). A
                // payment reverses both signs.
                var builder = new AccBatchBuilder();
                builder.Add(book.AccountNumber, -bankSign * amount, lineDescription ?? request.Description);

                // A customer or supplier line posts to the debtors or creditors control account,
                // tagged with entity type C or S and the line's number as the entity. Any other
                // LineType, including null, takes the Account branch.
                if (line.LineType == "Customer" || line.LineType == "Supplier")
                {
                    var isCustomer = line.LineType == "Customer";
                    var control = isCustomer ? config.DebtorsControl : config.CreditorsControl;
                    if (string.IsNullOrWhiteSpace(control))
                    {
                        problems.Add(prefix + $"set the {(isCustomer ? "debtors" : "creditors")} control account in the accounting settings first.");
                        continue;
                    }
                    builder.Add(control.Trim(), bankSign * amount, lineDescription,
                        blockType: isCustomer ? "C" : "S", blockCode: number);
                }
                else
                {
                    // An Account line must name an account loaded above. It must not be a debtors,
                    // creditors or inventory control account, and it must differ, ignoring case,
                    // from the book's own GL account.
                    if (!accountsByNumber.TryGetValue(number, out var account))
                    {
                        problems.Add(prefix + $"account {number} does not exist.");
                        continue;
                    }
                    if (account.ControlType == "DEBTORS" || account.ControlType == "CREDITORS"
                        || account.ControlType == "INVENTORY")
                    {
                        problems.Add(prefix + $"account {number} is a control account; choose the customer or supplier instead.");
                        continue;
                    }
                    if (string.Equals(number, book.AccountNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        problems.Add(prefix + "the account cannot be the bank or cash book's own account.");
                        continue;
                    }
                    // A null TaxTypeId means no tax. An id that matches no current tax type is a
                    // problem, not silently dropped.
                    var taxType = line.TaxTypeId == null ? null : taxTypes.FirstOrDefault(t => t.Id == line.TaxTypeId.Value);
                    if (line.TaxTypeId != null && taxType == null)
                    {
                        problems.Add(prefix + "that tax type no longer exists.");
                        continue;
                    }
                    // Only a STANDARD-class type with a positive rate splits off VAT. For a
                    // receipt of 115 where SplitInclusive returns net 100 and tax 15, the postings
                    // are bank +115, account -100 and VAT control -15. The VAT line carries
                    // taxExclusive -100, and the three lines sum to zero.
                    if (taxType != null && taxType.ReportClass == "STANDARD" && taxType.Rate > 0)
                    {
                        if (string.IsNullOrWhiteSpace(config.VatControl))
                        {
                            problems.Add(prefix + "set the VAT control account in the accounting settings first.");
                            continue;
                        }
                        decimal net;
                        decimal tax;
                        AccMoney.SplitInclusive(amount, taxType.Rate, out net, out tax);
                        builder.Add(number, bankSign * net, lineDescription);
                        builder.Add(config.VatControl.Trim(), bankSign * tax, "VAT", tax: taxType.Id,
                            taxExclusive: bankSign * net);
                    }
                    else
                    {
                        // Any other tax type keeps the whole amount on the account and still
                        // passes its id and the signed amount to the builder. With no tax type,
                        // both of those stay null.
                        builder.Add(number, bankSign * amount, lineDescription, tax: taxType == null ? (int?)null : taxType.Id,
                            taxExclusive: taxType == null ? (decimal?)null : bankSign * amount);
                    }
                }
                // Each valid line becomes its own request and so its own batch. A line that
                // reaches a continue never gets to BuildInto, and its partly filled builder is
                // discarded.
                builder.BuildInto(request);
                requests.Add(request);
            }
            return requests;
        }

        /// <summary>
        /// Holds the dbo.AccTaxTypes rows used by BuildCashbookBatches. Rate is the amount column,
        /// passed unchanged to AccMoney.SplitInclusive.
        /// </summary>
        private sealed class TaxTypeInfo
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public decimal Rate { get; set; }
            public string ReportClass { get; set; }
        }

        /// <summary>
        /// Holds the latest saved reconciliation statement for an account, as read by
        /// GetReconSummary.
        /// </summary>
        private sealed class AccBankReconStatementRow
        {
            public DateTime StatementDate { get; set; }
            public decimal StatementBalance { get; set; }
        }

        /// <summary>
        /// Validate, build and post a set of cashbook lines to one bank or cash book.
        /// </summary>
        public static AccJournalPostResult PostCashbook(int bankAccountId, IList<AccCashbookLine> lines,
            string user, bool canPostLocked)
        {
            // The book must exist and be active. Every line is validated before anything posts, so
            // one bad line stops the whole set, and all problems are thrown together in one
            // AccPostingException. The valid requests go to AccJournalPosting.Post, with
            // CashbookWording supplying the sub-ledger wording for each line.
            var book = GetBankAccount(bankAccountId);
            if (book == null)
            {
                throw new AccPostingException("That bank or cash book no longer exists.");
            }
            if (!book.Active)
            {
                throw new AccPostingException($"The {book.Name} book is inactive.");
            }
            var problems = new List<string>();
            var requests = BuildCashbookBatches(book, lines, problems);
            if (problems.Count > 0)
            {
                throw new AccPostingException(problems);
            }
            return AccJournalPosting.Post(requests, user, canPostLocked, (batch, line) => CashbookWording(book, batch, line));
        }

        private static AccSubLedgerWording CashbookWording(AccBankAccountRow book, AccBatchRequest batch, AccEntryLine line)
        {
            // A receipt from a customer or a payment to a supplier is worded as a payment; the other
            // way round it is a refund.
            var receipt = batch.BatchType == "RCPT";
            var customerLine = line.EntityType == "C";
            // Worked cases: a receipt on a customer line gives Payment; a payment on a customer
            // line gives Refund; a payment on any other line gives Payment; a receipt on any other
            // line gives Refund.
            var description = receipt == customerLine ? "Payment" : "Refund";
            // Customer lines use that word as the journal type. All other lines use the book's
            // name.
            return new AccSubLedgerWording
            {
                Description = description,
                JournalType = customerLine ? description : book.Name
            };
        }

        // ---- Importing a statement --------------------------------------

        /// <summary>
        /// Date formats tried, in order, for a statement line's date.
        /// </summary>
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-dd", "yyyy/MM/dd", "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "yyyyMMdd",
            "dd MMM yyyy", "d MMM yyyy", "dd-MMM-yyyy", "d-MMM-yyyy", "dd/MM/yy", "yyyy-MM-dd HH:mm:ss",
            "dd/MM/yyyy HH:mm:ss"
        };

        /// <summary>
        /// Formats are tried in the listed order against the trimmed text with the invariant
        /// culture, and the first fit wins. A slash-separated value with a four-digit year is
        /// therefore read day first, because no month-first format is listed. Null text is treated
        /// as empty and fails.
        /// </summary>
        internal static bool TryParseDate(string text, out DateTime date) =>
            DateTime.TryParseExact((text ?? "").Trim(), DateFormats, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AllowWhiteSpaces, out date);

        /// <summary>
        /// Read a bank statement's CSV. The separator (comma, semicolon or tab) is the one used most in
        /// the first lines, and the heading row is found among the first 30 lines: it needs a date
        /// column plus an amount column, or debit and credit columns. Headings are matched
        /// case-insensitively on parts of their text, so the column order does not matter.
        ///
        /// A negative amount is money out, a positive one money in. Lines whose date or amount cannot
        /// be read are skipped with a note.
        /// </summary>
        public static List<AccStatementImportLine> ParseStatementCsv(string text, out List<string> notes)
        {
            // Line endings are normalised to \n, so CRLF, CR-only and LF files split alike. Rows
            // are indexed from zero, so notes report i + 1 as the file line.
            notes = new List<string>();
            var lines = new List<AccStatementImportLine>();
            var rows = (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            // Each candidate separator is counted over the first 10 rows, and the highest count
            // wins. OrderByDescending is stable, so ties go to comma, then semicolon, then tab.
            // Ten rows with four semicolons each and one comma in a description give 40 against
            // 10, and semicolon wins.
            var separator = new[] { ',', ';', '\t' }.OrderByDescending(
                d => rows.Take(10).Sum(r => r.Count(c => c == d))).First();

            // Find the heading row: a line carrying a recognisable date column plus an amount (or debit and credit).
            var headerRow = -1;
            var dateColumn = -1;
            var descriptionColumn = -1;
            var referenceColumn = -1;
            var amountColumn = -1;
            var debitColumn = -1;
            var creditColumn = -1;
            var balanceColumn = -1;
            // The search stops at the first of the first 30 rows that qualifies. Each FindIndex
            // takes the leftmost matching cell. The cells "in" and "out" match only exactly, while
            // the other words match anywhere in the cell. When a row has both an amount column and
            // debit and credit columns, the amount column is used.
            for (var i = 0; i < Math.Min(rows.Length, 30) && headerRow < 0; i++)
            {
                var cells = AccOpeningBalances.SplitCsvLine(rows[i], separator).Select(c => c.Trim().ToLowerInvariant()).ToList();
                var date = cells.FindIndex(c => c.Contains("date"));
                var amount = cells.FindIndex(c => c == "amount" || c.StartsWith("amount") || c.Contains("value"));
                var debit = cells.FindIndex(c => c.Contains("debit") || c.Contains("withdraw") || c == "money out" || c == "out");
                var credit = cells.FindIndex(c => c.Contains("credit") || c.Contains("deposit") || c == "money in" || c == "in");
                if (date >= 0 && (amount >= 0 || (debit >= 0 && credit >= 0)))
                {
                    headerRow = i;
                    dateColumn = date;
                    amountColumn = amount;
                    debitColumn = debit;
                    creditColumn = credit;
                    // The description, reference and balance columns are optional. A missing one
                    // stays -1, and Cell turns that into an empty string.
                    descriptionColumn = cells.FindIndex(c => c != cells[date] && (c.Contains("desc") || c.Contains("narr") || c.Contains("detail") || c.Contains("transaction")));
                    referenceColumn = cells.FindIndex(c => c.Contains("ref"));
                    balanceColumn = cells.FindIndex(c => c.Contains("balance"));
                }
            }
            // With no heading row the whole file is refused, rather than an empty list being
            // returned.
            if (headerRow < 0)
            {
                throw new AccPostingException("No column headings were found. The file needs a date column and an amount column (or debit and credit columns).");
            }

            for (var i = headerRow + 1; i < rows.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(rows[i]))
                {
                    continue;
                }
                var cells = AccOpeningBalances.SplitCsvLine(rows[i], separator);
                // Cell returns "" for a column that a short row lacks, so such a row fails the
                // date check or amount parse and gets a note instead of throwing.
                string Cell(int index) => index >= 0 && index < cells.Count ? cells[index].Trim() : "";

                // A row whose date cell does not parse, such as a trailing totals row, is skipped
                // with a note that quotes the cell.
                if (!TryParseDate(Cell(dateColumn), out var date))
                {
                    notes.Add($"Line {i + 1} skipped: '{Cell(dateColumn)}' is not a date.");
                    continue;
                }
                decimal moneyIn;
                decimal moneyOut = 0;
                string error;
                // With a single amount column, the sign decides direction: -25.00 gives money out
                // 25 and money in 0, while 25.00 gives money in 25.
                if (amountColumn >= 0)
                {
                    if (!AccOpeningBalances.TryParseAmount(Cell(amountColumn), out var signed, out error))
                    {
                        notes.Add($"Line {i + 1} skipped: {error}");
                        continue;
                    }
                    moneyIn = signed > 0 ? signed : 0;
                    moneyOut = signed < 0 ? -signed : 0;
                }
                else
                {
                    // In the debit-and-credit layout, both cells must parse. The note then quotes
                    // whichever parse failed. Math.Abs drops the sign, so a debit written as -25
                    // or as 25 is money out 25 either way.
                    if (!AccOpeningBalances.TryParseAmount(Cell(debitColumn), out var debit, out error)
                        || !AccOpeningBalances.TryParseAmount(Cell(creditColumn), out var credit, out error))
                    {
                        notes.Add($"Line {i + 1} skipped: {error}");
                        continue;
                    }
                    moneyOut = Math.Abs(debit);
                    moneyIn = Math.Abs(credit);
                }
                decimal balance = 0;
                // The balance is optional. A balance that does not parse never causes the row to
                // be skipped.
                if (balanceColumn >= 0)
                {
                    AccOpeningBalances.TryParseAmount(Cell(balanceColumn), out balance, out error);
                }
                // A row with nothing in and nothing out is dropped without a note.
                if (moneyIn == 0 && moneyOut == 0)
                {
                    continue;
                }
                // CSV lines get an empty TransactionId, so ImportStatement's duplicate check rests
                // on date, amounts and description alone.
                lines.Add(new AccStatementImportLine
                {
                    Date = date,
                    Description = Cell(descriptionColumn),
                    Reference = Cell(referenceColumn),
                    TransactionId = "",
                    MoneyIn = AccMoney.Round(moneyIn),
                    MoneyOut = AccMoney.Round(moneyOut),
                    Balance = AccMoney.Round(balance)
                });
            }
            return lines;
        }

        /// <summary>
        /// Read an OFX bank statement ("Open Financial Exchange"). Transactions are the STMTTRN
        /// elements, with DTPOSTED, TRNAMT, FITID, NAME, MEMO and CHECKNUM or REFNUM. The date's
        /// time part and time zone are ignored.
        /// </summary>
        public static List<AccStatementImportLine> ParseOfx(string text)
        {
            var lines = new List<AccStatementImportLine>();
            // Each transaction body ends at its closing tag, or, in files that leave elements
            // unclosed, just before the next STMTTRN or the closing BANKTRANLIST tag. The
            // lookaheads consume nothing, so the next transaction still starts its own match.
            // Singleline lets the lazy .*? cross line breaks.
            foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(
                text ?? "", @"<STMTTRN>(.*?)(</STMTTRN>|(?=<STMTTRN>)|(?=</BANKTRANLIST>))",
                System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                var body = match.Groups[1].Value;
                // Tag returns the text after the first opening tag, up to the next < or line
                // break. This fits both closed elements and bare values. A missing tag gives "".
                string Tag(string name)
                {
                    var hit = System.Text.RegularExpressions.Regex.Match(body, "<" + name + @">([^<\r\n]*)",
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    return hit.Success ? hit.Groups[1].Value.Trim() : "";
                }
                var posted = Tag("DTPOSTED");
                decimal amount;
                // Only the first eight characters of DTPOSTED are read, as yyyyMMdd, so any time
                // and zone suffix is ignored. Transactions with a short or unreadable date, an
                // unreadable TRNAMT, or a zero amount are skipped without any note. A comma is
                // read as the decimal point, so "-12,50" becomes -12.50.
                if (posted.Length < 8 || !DateTime.TryParseExact(posted.Substring(0, 8), "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None,
                        out var date)
                    || !decimal.TryParse(Tag("TRNAMT").Replace(",", "."), System.Globalization.NumberStyles.Number,
                        System.Globalization.CultureInfo.InvariantCulture, out amount) || amount == 0)
                {
                    continue;
                }
                var name = Tag("NAME");
                var memo = Tag("MEMO");
                lines.Add(new AccStatementImportLine
                {
                    Date = date,
                    TransactionId = Tag("FITID"),
                    Reference = Tag("CHECKNUM").Length > 0 ? Tag("CHECKNUM") : Tag("REFNUM"),
                    Description = (name + (memo.Length > 0 && memo != name ? " " + memo : "")).Trim(),
                    MoneyIn = amount > 0 ? AccMoney.Round(amount) : 0,
                    MoneyOut = amount < 0 ? AccMoney.Round(-amount) : 0
                });
            }
            // An OFX file with no usable transaction is an error, whereas the CSV reader returns
            // whatever lines it found.
            if (lines.Count == 0)
            {
                throw new AccPostingException("No transactions were found in the OFX file.");
            }
            return lines;
        }

        /// <summary>
        /// Save imported statement lines for a book. A line already saved with the same date, amounts,
        /// description and transaction id counts as a duplicate and is skipped.
        /// </summary>
        public static int ImportStatement(int bankAccountId, IEnumerable<AccStatementImportLine> lines,
            out int duplicates)
        {
            // Lines are stored under the book's name and GL account. The whole import runs in one
            // transaction scope, so an exception part-way through imports nothing. The return
            // value counts lines inserted, and duplicates counts lines skipped.
            var book = GetBankAccount(bankAccountId);
            if (book == null)
            {
                throw new AccPostingException("That bank or cash book no longer exists.");
            }
            var imported = 0;
            duplicates = 0;
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                foreach (var line in lines)
                {
                    // The time of day is dropped from the date, and the amounts are sent as
                    // double, in line with the 0.005 tolerance used by the duplicate check.
                    var values = new
                    {
                        Bank = book.Name,
                        GL = book.AccountNumber,
                        Id = line.TransactionId ?? "",
                        Date = line.Date.Date,
                        Reference = line.Reference ?? "",
                        Description = (line.Description ?? "").Trim(),
                        Debit = (double)line.MoneyOut,
                        Credit = (double)line.MoneyIn,
                        Balance = (double)line.Balance
                    };
                    // A line already saved for the same date and amount, carrying the same id, is not imported again.
                    var exists = AccSql.Scalar(cx, @"SELECT TOP 1 1 FROM dbo.AccBankStatement WHERE GLAccount = @GL AND CAST(TransactionDate AS date) = @Date
                            AND ABS(ISNULL(Debit, 0) - @Debit) < 0.005 AND ABS(ISNULL(Credit, 0) - @Credit) < 0.005
                            AND LTRIM(RTRIM(ISNULL(TransactionDescription, ''))) = @Description AND ISNULL(TransactionID, '') = @Id;",
                        values);
                    // Every check and insert runs on the same connection and transaction, so a
                    // line repeated within one file also counts as a duplicate: two identical
                    // lines give 1 imported and 1 duplicate. Because of the tolerance, a stored
                    // 10.00 and an incoming 10.004 differ by 0.004 and also count as the same
                    // line.
                    if (exists != null)
                    {
                        duplicates++;
                        continue;
                    }
                    // New lines start unreconciled and unmapped, with an empty ReconReference and
                    // MappingID 0.
                    AccSql.Execute(cx, @"INSERT dbo.AccBankStatement (BankAccount, GLAccount, TransactionID, TransactionDate, TransactionReference, TransactionDescription,
                            Debit, Credit, Balance, Reconciled, ReconReference, Mapped, MappingID)
                        VALUES (@Bank, @GL, @Id, @Date, @Reference, @Description, @Debit, @Credit, @Balance, 0, '', 0, 0);", values);
                    imported++;
                }
                scope.Complete();
            }
            return imported;
        }

        // ---- Mapping statement lines ------------------------------------

        public static List<AccStatementLine> ListStatement(string glAccount, DateTime from, DateTime to) =>
            AccSql.Query<AccStatementLine>(StatementSelect + @" WHERE s.GLAccount = @GL AND s.TransactionDate >= @From AND s.TransactionDate < DATEADD(day, 1, @To)
                ORDER BY s.TransactionDate, s.ID;",
                new { GL = glAccount, From = from.Date, To = to.Date });

        /// <summary>
        /// Sorting CDG descending lists G mappings before D, and D before C, each group by
        /// description. Null columns read as empty text or 0.
        /// </summary>
        public static List<AccMappingRow> ListMappings() =>
            AccSql.Query<AccMappingRow>(
                @"SELECT ID AS Id, ISNULL(Description, '') AS Description, ISNULL(CDG, '') AS CDG, ISNULL(EntityNumber, '') AS EntityNumber,
                ISNULL(JournalsID, 0) AS JournalsId FROM dbo.AccBSMappings ORDER BY CDG DESC, Description;");

        /// <summary>
        /// Map one statement line to a customer, supplier or account, optionally remembering the
        /// statement description (which becomes a mapping line other lines then match against).
        /// </summary>
        public static int MapLine(int statementLineId, int mappingId, bool remember)
        {
            // The line must exist and not already be in a batch, and the mapping must exist. The
            // return value is the number of statement lines changed: this line's update plus any
            // lines the remembered description carried along.
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                var line = AccSql.Query<AccStatementLine>(cx,
                    StatementSelect + " WHERE s.ID = @Id;", new { Id = statementLineId }).FirstOrDefault();
                if (line == null)
                {
                    throw new AccPostingException("That statement line no longer exists.");
                }
                if (line.BatchId != null)
                {
                    throw new AccPostingException("That statement line is already processed into batch " + line.BatchId.Value + ".");
                }
                if (AccSql.Scalar(cx, "SELECT TOP 1 1 FROM dbo.AccBSMappings WHERE ID = @Id;", new { Id = mappingId }) == null)
                {
                    throw new AccPostingException("That mapping no longer exists.");
                }
                var changed = AccSql.Execute(cx,
                    "UPDATE dbo.AccBankStatement SET Mapped = 1, MappingID = @Mapping WHERE ID = @Id;",
                    new { Mapping = mappingId, Id = statementLineId });
                var description = line.Description.Trim();
                // Learning uses the trimmed description and never an empty one. Any earlier
                // learning for that text is deleted, whichever mapping it pointed to. The
                // carry-over then remaps every unprocessed, unreconciled line whose trimmed
                // description matches exactly, in every book, since no GL filter applies, and
                // including lines already mapped elsewhere. AutoMap, by contrast, uses prefix
                // matching and touches only unmapped lines.
                if (remember && description.Length > 0)
                {
                    // Replace any earlier learning for the same description, then remember this one.
                    AccSql.Execute(cx, @"DELETE dbo.AccBSMappingLines WHERE LTRIM(RTRIM(Description)) = @Description;
                                           INSERT dbo.AccBSMappingLines (MappingID, Description) VALUES (@Mapping, @Description);",
                        new { Mapping = mappingId, Description = description });
                    // And carry that map to every other line still waiting with the same description.
                    changed += AccSql.Execute(cx, @"UPDATE dbo.AccBankStatement SET Mapped = 1, MappingID = @Mapping
                        WHERE ID <> @Id AND BatchId IS NULL AND ISNULL(Reconciled, 0) = 0 AND LTRIM(RTRIM(TransactionDescription)) = @Description;",
                        new { Mapping = mappingId, Id = statementLineId, Description = description });
                }
                scope.Complete();
                return changed;
            }
        }

        /// <summary>
        /// Because of the BatchId filter, a processed line keeps its mapping, and the call then
        /// quietly changes nothing. It runs on its own, with no transaction scope.
        /// </summary>
        public static void UnmapLine(int statementLineId) =>
            AccSql.Execute("UPDATE dbo.AccBankStatement SET Mapped = 0, MappingID = 0 WHERE ID = @Id AND BatchId IS NULL;",
                new { Id = statementLineId });

        /// <summary>Apply remembered mapping lines to a book's unmapped statement.</summary>
        public static int AutoMap(string glAccount)
        {
            // For each unmapped, unprocessed, unreconciled line of the book, the CROSS APPLY picks
            // a remembered description that is a prefix of the trimmed statement text, longest
            // first. With learned "SHOP" and "SHOP REFUND", the statement text "SHOP REFUND 12"
            // takes SHOP REFUND. [, % and _ are escaped so they match literally. Blank learned
            // text is excluded because it would prefix everything. Lines with no match drop out of
            // the update, and the return value counts the lines mapped.
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                var changed = AccSql.Execute(cx, @"UPDATE s SET Mapped = 1, MappingID = x.MappingID
                    FROM dbo.AccBankStatement s
                    CROSS APPLY (SELECT TOP 1 l.MappingID FROM dbo.AccBSMappingLines l
                                 WHERE LEN(LTRIM(RTRIM(l.Description))) > 0
                                   AND LTRIM(RTRIM(s.TransactionDescription)) LIKE REPLACE(REPLACE(REPLACE(LTRIM(RTRIM(l.Description)), '[', '[[]'), '%', '[%]'), '_', '[_]') + '%'
                                 ORDER BY LEN(l.Description) DESC) x
                    WHERE s.GLAccount = @GL AND ISNULL(s.Mapped, 0) = 0 AND s.BatchId IS NULL AND ISNULL(s.Reconciled, 0) = 0;",
                    new { GL = glAccount });
                scope.Complete();
                return changed;
            }
        }

        // ---- Processing mapped lines into posted cashbooks --------------

        /// <summary>
        /// Turn mapped statement lines into posted cashbook batches, one per line. A posted line is
        /// marked reconciled against the bank entries of its batch. Each line's outcome is reported
        /// separately.
        /// </summary>
        public static List<AccStatementProcessResult> ProcessStatementLines(
            IEnumerable<int> statementLineIds, string user, bool canPostLocked)
        {
            // Repeated ids are processed once. Each line gets its own scope, so an
            // AccPostingException is recorded as that line's message and the loop goes on. Any
            // other exception escapes and ends the whole call.
            var results = new List<AccStatementProcessResult>();
            foreach (var statementLineId in statementLineIds.Distinct())
            {
                var result = new AccStatementProcessResult { StatementLineId = statementLineId };
                try
                {
                    // Reading the line, posting it and linking the recon rows all happen inside
                    // this line's scope. The statement update is committed only when
                    // scope.Complete is reached.
                    using (var scope = AccSetupDL.NewScope())
                    {
                        AccStatementLine line;
                        AccMappingRow mapping;
                        AccBankAccountRow book;
                        int? taxTypeId = null;
                        using (var cx = AccSql.Open())
                        {
                            line = AccSql.Query<AccStatementLine>(cx,
                                StatementSelect + " WHERE s.ID = @Id;",
                                new { Id = statementLineId }).FirstOrDefault();
                            // The line must exist, must not be in a batch, must not be reconciled,
                            // and must be mapped with a non-zero mapping id, checked in that
                            // order.
                            if (line == null)
                            {
                                throw new AccPostingException("The statement line no longer exists.");
                            }
                            if (line.BatchId != null)
                            {
                                throw new AccPostingException($"Already processed into batch {line.BatchId.Value}.");
                            }
                            if (line.Reconciled)
                            {
                                throw new AccPostingException("Already matched to a ledger entry.");
                            }
                            if (!line.Mapped || line.MappingId == 0)
                            {
                                throw new AccPostingException("Not mapped to a customer, supplier or GL account.");
                            }
                            mapping = AccSql.Query<AccMappingRow>(cx,
                                    @"SELECT ID AS Id, ISNULL(Description, '') AS Description, ISNULL(CDG, '') AS CDG,
                                ISNULL(EntityNumber, '') AS EntityNumber, ISNULL(JournalsID, 0) AS JournalsId FROM dbo.AccBSMappings WHERE ID = @Id;",
                                new { Id = line.MappingId })
                                .FirstOrDefault();
                            if (mapping == null)
                            {
                                throw new AccPostingException("Its mapping no longer exists.");
                            }
                            // The book is found by GL account alone, which relies on
                            // SaveBankAccount allowing one book per account. PostCashbook then
                            // reloads the book by id and refuses it if it is inactive.
                            book = AccSql.Query<AccBankAccountRow>(cx,
                                    "SELECT " + BankColumns + " FROM dbo.AccBankAccounts WHERE account_number = @GL;",
                                    new { GL = line.GLAccount })
                                .FirstOrDefault();
                            if (book == null)
                            {
                                throw new AccPostingException($"No bank or cash book uses GL account {line.GLAccount}.");
                            }
                            // A GL mapping whose journal includes the VAT control account posts with the standard tax type.
                            if (mapping.CDG == "G" && mapping.JournalsId > 0
                                && AccSql.Scalar(cx,
                                       @"SELECT TOP 1 1 FROM dbo.AccJournalAccounts a
                                    JOIN dbo.AccConfig c ON c.VatControl = a.GLAccountNo WHERE a.JournalID = @Id;",
                                       new { Id = mapping.JournalsId }) != null)
                            {
                                // This picks the STANDARD tax type in force on the line's date,
                                // newest effective_from first. BuildCashbookBatches then splits
                                // VAT out of the amount. All other mappings post with no tax type.
                                taxTypeId = Convert.ToInt32(AccSql.Scalar(cx,
                                    @"SELECT TOP 1 id FROM dbo.AccTaxTypes WHERE vat_report_class = 'STANDARD'
                                    AND (effective_from IS NULL OR effective_from <= @Date) AND (effective_to IS NULL OR effective_to >= @Date) ORDER BY effective_from DESC;",
                                    new { Date = line.TransactionDate.Date }));
                            }
                        }
                        // Direction follows MoneyIn: money in 50 gives a receipt of 50, while
                        // money in 0 and money out 30 give a payment of 30. A blank reference
                        // becomes "BS" plus the line id, such as BS42.
                        var request = new AccCashbookLine
                        {
                            Date = line.TransactionDate.Date,
                            IsReceipt = line.MoneyIn > 0,   // a statement line carries either a receipt or a payment
                            LineType = mapping.CDG == "D" ? "Customer"
                                : mapping.CDG == "C" ? "Supplier"
                                : "Account",
                            Number = mapping.EntityNumber,
                            Reference = string.IsNullOrWhiteSpace(line.Reference) ? "BS" + line.Id : line.Reference,
                            Description = line.Description,
                            TaxTypeId = taxTypeId,
                            AmountIncl = line.MoneyIn > 0 ? line.MoneyIn : line.MoneyOut
                        };
                        // The CDG code is checked only after the request is built, but before
                        // anything posts. Any code other than D, C or G stops here, even though
                        // LineType would have treated it as Account.
                        if (mapping.CDG != "D" && mapping.CDG != "C" && mapping.CDG != "G")
                        {
                            throw new AccPostingException($"Mapping '{mapping.Description}' is not for a customer, supplier or GL account.");
                        }
                        // One line makes one request and so one batch, which is why BatchIds[0] is
                        // this line's batch.
                        var posted = PostCashbook(book.Id, new[] { request }, user, canPostLocked);
                        var batchId = posted.BatchIds[0];
                        using (var cx = AccSql.Open())
                        {
                            // The line is marked processed and reconciled as "Batch n". Every
                            // entry of the new batch on the book's GL account then gets a recon
                            // row tied to this line, and ListReconLines and GetReconSummary count
                            // those rows as cleared.
                            AccSql.Execute(cx,
                                "UPDATE dbo.AccBankStatement SET BatchId = @Batch, Reconciled = 1, ReconReference = @Ref WHERE ID = @Id;",
                                new { Batch = batchId, Ref = "Batch " + batchId, Id = statementLineId });
                            AccSql.Execute(cx, @"INSERT dbo.AccBankRecon (EntryId, AccountNumber, StatementLineId, ReconciledBy)
                                SELECT e.Id, e.AccountNumber, @Line, @User FROM dbo.AccEntry e WHERE e.BatchId = @Batch AND e.AccountNumber = @GL;",
                                new { Line = statementLineId, User = user, Batch = batchId, GL = line.GLAccount });
                        }
                        scope.Complete();
                        result.BatchId = batchId;
                        result.Message = $"Posted as batch {batchId}.";
                        result.SubLedgerRows.AddRange(posted.SubLedgerRows);
                    }
                }
                catch (AccPostingException ex)
                {
                    // A failed line's result keeps only this message, with no batch id and no
                    // sub-ledger rows.
                    result.Message = ex.Message;
                }
                results.Add(result);
            }
            return results;
        }

        // ---- Matching a statement to the ledger --------------------------

        /// <summary>
        /// The ledger entries on a book's account up to a date: those in the period, plus any earlier
        /// ones still not reconciled.
        /// </summary>
        public static List<AccReconLine> ListReconLines(string glAccount, DateTime from, DateTime to) =>
            AccSql.Query<AccReconLine>(ReconSelect + @" WHERE e.AccountNumber = @GL AND b.TxDate <= @To AND (b.TxDate >= @From OR r.EntryId IS NULL)
                ORDER BY b.TxDate, e.BatchId, e.LineNumber;",
                new { GL = glAccount, From = from.Date, To = to.Date });

        /// <summary>
        /// The reconciliation of a book as at one date: the ledger balance, what is cleared, what is
        /// still outstanding, and the last saved statement.
        /// </summary>
        public static AccReconSummary GetReconSummary(string glAccount, DateTime asAt)
        {
            // Every entry on the account dated up to asAt is included, with no lower bound. With a
            // ledger balance of 1000, uncleared receipts of 200 and uncleared payments of 50, the
            // reconciled balance is 1000 - 200 + 50 = 850. The last statement is the newest saved
            // one, not limited to asAt.
            using (var cx = AccSql.Open())
            {
                var summary = AccSql.Query<AccReconSummary>(cx,
                    @"SELECT
                        ISNULL(SUM(e.Debit - e.Credit), 0) AS LedgerBalance,
                        ISNULL(SUM(CASE WHEN r.EntryId IS NOT NULL THEN e.Debit - e.Credit ELSE 0 END), 0) AS ReconciledBalance,
                        ISNULL(SUM(CASE WHEN r.EntryId IS NULL THEN e.Debit ELSE 0 END), 0) AS UnreconciledReceipts,
                        ISNULL(SUM(CASE WHEN r.EntryId IS NULL THEN e.Credit ELSE 0 END), 0) AS UnreconciledPayments
                    FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId LEFT JOIN dbo.AccBankRecon r ON r.EntryId = e.Id
                    WHERE e.AccountNumber = @GL AND b.TxDate <= @AsAt;",
                    new { GL = glAccount, AsAt = asAt.Date }).First();
                var last = AccSql.Query<AccBankReconStatementRow>(cx,
                    @"SELECT TOP 1 StatementDate, StatementBalance FROM dbo.AccBankReconStatement
                    WHERE AccountNumber = @GL ORDER BY StatementDate DESC, Id DESC;", new { GL = glAccount }).FirstOrDefault();
                if (last != null)
                {
                    summary.LastStatementDate = last.StatementDate;
                    summary.LastStatementBalance = last.StatementBalance;
                }
                return summary;
            }
        }

        /// <summary>
        /// Mark ledger entries on a bank account as reconciled or not. An entry locked into a saved
        /// reconciliation statement cannot be unreconciled.
        /// </summary>
        public static void SetReconciled(IEnumerable<long> entryIds, bool reconciled, string user)
        {
            // The whole list runs in one scope, so an exception on any entry rolls back the
            // changes already made for the earlier entries in the same call. Repeated ids are
            // handled once.
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                foreach (var entryId in entryIds.Distinct())
                {
                    if (reconciled)
                    {
                        // To be reconciled, an entry must sit on an account whose control_type is
                        // BANK. An empty result, whether the entry is missing or on another
                        // account, stops the whole call.
                        var onBank = Convert.ToString(AccSql.Scalar(cx,
                            @"SELECT e.AccountNumber FROM dbo.AccEntry e JOIN dbo.AccAccount a ON a.account_number = e.AccountNumber
                            WHERE e.Id = @Id AND a.control_type = 'BANK';", new { Id = entryId }));
                        if (string.IsNullOrEmpty(onBank))
                        {
                            throw new AccPostingException($"Ledger line {entryId} is not on a bank account.");
                        }
                        // IF NOT EXISTS makes reconciling an entry twice harmless, and it leaves
                        // any existing statement-line link as it was. New rows made here carry no
                        // statement line.
                        AccSql.Execute(cx,
                            @"IF NOT EXISTS (SELECT 1 FROM dbo.AccBankRecon WHERE EntryId = @Id)
                            INSERT dbo.AccBankRecon (EntryId, AccountNumber, ReconciledBy) VALUES (@Id, @Account, @User);",
                            new { Id = entryId, Account = onBank, User = user });
                    }
                    else
                    {
                        // A reconciliation locked into a saved statement stays as saved.
                        var locked = AccSql.Scalar(cx,
                            "SELECT ReconStatementId FROM dbo.AccBankRecon WHERE EntryId = @Id;", new { Id = entryId });
                        // A recon row that returns a ReconStatementId is treated as locked by a
                        // saved statement, and the whole call is refused.
                        if (locked != null)
                        {
                            throw new AccPostingException(
                                $"Ledger line {entryId} belongs to a saved bank reconciliation and stays reconciled.");
                        }
                        // The statement line is reset first, because the join needs the recon row
                        // that the DELETE then removes. A line processed into a batch keeps
                        // Reconciled = 1 even though its recon row is deleted.
                        AccSql.Execute(cx,
                            @"UPDATE s SET Reconciled = 0, ReconReference = '' FROM dbo.AccBankStatement s
                            JOIN dbo.AccBankRecon r ON r.StatementLineId = s.ID WHERE r.EntryId = @Id AND s.BatchId IS NULL;
                            DELETE dbo.AccBankRecon WHERE EntryId = @Id;",
                            new { Id = entryId });
                    }
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// Auto-match statement lines to ledger entries: the same amount (money in against a
        /// receipt, money out against a payment), within a few days of the statement date, each
        /// statement line taking the nearest unmatched entry. Returns the matches made.
        /// </summary>
        public static int AutoMatch(string glAccount, DateTime from, DateTime to, string user, int days = 5)
        {
            // Candidates are the period's statement lines that are neither reconciled nor
            // processed, and the unreconciled ledger entries fetched with the date window widened
            // by days at both ends. Statement lines are matched greedily in date and id order, and
            // each ledger entry is used at most once. A money-out 50 line on day 10, with payments
            // of 50 on days 7 and 12, takes the day-12 entry (2 days against 3). Ties go to the
            // lower EntryId.
            var statement = ListStatement(glAccount, from, to)
                .Where(s => !s.Reconciled && s.BatchId == null).ToList();
            var ledger = ListReconLines(glAccount, from.AddDays(-days), to.AddDays(days))
                .Where(l => !l.Reconciled).ToList();
            var pairs = new List<KeyValuePair<AccStatementLine, AccReconLine>>();
            var used = new HashSet<long>();
            foreach (var line in statement)
            {
                var candidate = ledger
                    .Where(l => !used.Contains(l.EntryId)
                        && (line.MoneyIn > 0 ? l.Receipt == line.MoneyIn : l.Payment == line.MoneyOut)
                        && Math.Abs((l.TxDate.Date - line.TransactionDate.Date).TotalDays) <= days)
                    .OrderBy(l => Math.Abs((l.TxDate.Date - line.TransactionDate.Date).TotalDays))
                    .ThenBy(l => l.EntryId)
                    .FirstOrDefault();
                if (candidate != null)
                {
                    used.Add(candidate.EntryId);
                    pairs.Add(new KeyValuePair<AccStatementLine, AccReconLine>(line, candidate));
                }
            }
            using (var scope = AccSetupDL.NewScope())
            using (var cx = AccSql.Open())
            {
                foreach (var pair in pairs)
                {
                    // Each pair gets a recon row linking the ledger entry to the statement line.
                    // The statement line's ReconReference names the ledger entry's batch.
                    AccSql.Execute(cx,
                        @"INSERT dbo.AccBankRecon (EntryId, AccountNumber, StatementLineId, ReconciledBy) VALUES (@Entry, @GL, @Line, @User);",
                        new { Entry = pair.Value.EntryId, GL = glAccount, Line = pair.Key.Id, User = user });
                    AccSql.Execute(cx,
                        "UPDATE dbo.AccBankStatement SET Reconciled = 1, ReconReference = @Ref WHERE ID = @Id;",
                        new { Ref = "Batch " + pair.Value.BatchId, Id = pair.Key.Id });
                }
                scope.Complete();
            }
            return pairs.Count;
        }

        /// <summary>
        /// Save the reconciliation statement: the date of the bank statement and its closing balance.
        /// The reconciled balance at that date is computed and stored, and the reconciled entries up to
        /// that date are locked to the saved statement.
        /// </summary>
        public static int SaveReconStatement(string glAccount, DateTime statementDate, decimal statementBalance, string user)
        {
            // The summary is computed inside the scope before the insert, and its reconciled
            // balance is stored beside the rounded statement balance supplied. The lock then
            // stamps every unlocked recon row of this account whose entry is dated up to the
            // statement date. That includes entries cleared after an earlier statement but dated
            // before it. The new statement id is returned.
            using (var scope = AccSetupDL.NewScope())
            {
                var summary = GetReconSummary(glAccount, statementDate);
                using (var cx = AccSql.Open())
                {
                    var id = Convert.ToInt32(AccSql.Scalar(cx,
                        @"INSERT dbo.AccBankReconStatement (AccountNumber, StatementDate, StatementBalance, ReconciledBalance, CreatedBy)
                        VALUES (@GL, @Date, @Balance, @Reconciled, @User); SELECT CAST(SCOPE_IDENTITY() AS int);",
                        new
                        {
                            GL = glAccount,
                            Date = statementDate.Date,
                            Balance = AccMoney.Round(statementBalance),
                            Reconciled = summary.ReconciledBalance,
                            User = user
                        }));
                    // Lock every cleared entry of this book up to the statement date to this statement.
                    AccSql.Execute(cx, @"UPDATE r SET ReconStatementId = @Id FROM dbo.AccBankRecon r JOIN dbo.AccEntry e ON e.Id = r.EntryId JOIN dbo.AccBatch b ON b.Id = e.BatchId
                        WHERE r.AccountNumber = @GL AND r.ReconStatementId IS NULL AND b.TxDate <= @Date;",
                        new { Id = id, GL = glAccount, Date = statementDate.Date });
                    scope.Complete();
                    return id;
                }
            }
        }
    }
}
