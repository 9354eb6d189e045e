/*
 * Reads one branch's gift card expiry CSV and checks it, then posts one balanced journal batch for
 * it. Read runs Parse and then Check, so file.Errors and file.Warnings collect every problem
 * instead of stopping at the first one. Parse reads only the text. Check adds the configured
 * accounts and any batch this branch and month were posted in before. Post needs both steps done
 * first: it refuses a file that has errors or an earlier batch, builds the batch with BuildBatch,
 * and passes it to AccEngine.PostAll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// One expired gift card and the value left on it.
    /// </summary>
    public sealed class AccGiftCardExpiryLine
    {
        public string CardNumber { get; set; }
        public string Customer { get; set; }
        public DateTime? LastUsed { get; set; }
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// One branch's gift cards that expired in one month.
    /// </summary>
    public sealed class AccGiftCardExpiryFile
    {
        public AccGiftCardExpiryFile()
        {
            Lines = new List<AccGiftCardExpiryLine>();
            Errors = new List<string>();
            Warnings = new List<string>();
        }

        public string FileName { get; set; }
        public string BranchCode { get; set; }
        public string Branch { get; set; }
        public string Period { get; set; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public List<AccGiftCardExpiryLine> Lines { get; private set; }
        /// <summary>
        /// Worked out from Lines on each read, so rows skipped for a bad amount are never in the
        /// total.
        /// </summary>
        public decimal Total { get { return Lines.Sum(l => l.Amount); } }
        public List<string> Errors { get; private set; }
        public List<string> Warnings { get; private set; }
        public string LiabilityAccount { get; set; }
        public string ExpiredAccount { get; set; }
        public int? PostedInBatch { get; set; }
        /// <summary>
        /// Joins BranchCode and Period with a bar. Check looks this key up in AccPostedDocument,
        /// and BuildBatch passes it on with the batch, which is what keeps each branch and month to
        /// one posting.
        /// </summary>
        public string DocKey { get { return BranchCode + "|" + Period; } }
        /// <summary>
        /// Lines.Count &gt; 0 is a belt check: after Parse, a file with no lines always has an
        /// error.
        /// </summary>
        public bool CanPost { get { return Errors.Count == 0 && PostedInBatch == null && Lines.Count > 0; } }
    }

    /// <summary>
    /// Reads a branch's gift card expiry file and posts the cards it lists out of liability.
    /// Dr gift card liability, Cr gift card expired, dated in the month the cards lapsed.
    /// One file per branch per month.
    /// </summary>
    public static class AccGiftCardExpiry
    {
        public const string DocType = "GiftCardExpiry";

        /// <summary>
        /// Branch, Reference, Customer and LastUsed are optional columns. When one is missing its
        /// index is -1 and the cell lambda returns "" for it.
        /// </summary>
        static readonly string[] Required = { "BranchCode", "Period", "Date", "CardNumber", "Amount" };

        public static AccGiftCardExpiryFile Read(string path)
        {
            AccGiftCardExpiryFile file;
            // The reader is closed before Check, which goes to the configuration and the database.
            using (var reader = new StreamReader(path, detectEncodingFromByteOrderMarks: true))
                file = Parse(reader, Path.GetFileName(path));
            Check(file);
            return file;
        }

        internal static AccGiftCardExpiryFile Parse(TextReader reader, string fileName)
        {
            var file = new AccGiftCardExpiryFile { FileName = fileName };

            string line = reader.ReadLine();
            if (string.IsNullOrWhiteSpace(line))
            {
                file.Errors.Add("The file is empty.");
                return file;
            }

            // The byte order mark is stripped in case the reader left one, which would otherwise
            // spoil the first heading's match.
            var headings = AccOpeningBalances.SplitCsvLine(line.TrimStart('\uFEFF'), ',')
                .Select(h => h.Trim()).ToList();
            // Headings match without regard to case. If a heading appears twice, FindIndex uses
            // the first one.
            Func<string, int> column = name =>
                headings.FindIndex(h => string.Equals(h, name, StringComparison.OrdinalIgnoreCase));

            var missing = Required.Where(r => column(r) < 0).ToList();
            if (missing.Count > 0)
            {
                file.Errors.Add("This is not a gift card expiry file: it has no "
                    + string.Join(", ", missing) + " column.");
                return file;
            }
            int cBranch = column("BranchCode"), cBranchName = column("Branch"), cPeriod = column("Period"),
                cDate = column("Date"), cRef = column("Reference"), cCard = column("CardNumber"),
                cCustomer = column("Customer"), cLastUsed = column("LastUsed"), cAmount = column("Amount");

            var branches = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var periods  = new HashSet<string>();
            var dates    = new HashSet<DateTime>();
            var cards    = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            string row; int rowNo = 1;
            while ((row = reader.ReadLine()) != null)
            {
                rowNo++;
                if (row.Trim().Length == 0) continue;
                var cells = AccOpeningBalances.SplitCsvLine(row, ',');
                Func<int, string> cell = i => i >= 0 && i < cells.Count ? cells[i].Trim() : "";

                string branch = cell(cBranch);
                // Every row's branch goes into the set, even an empty one. So a blank branch cell
                // next to rows holding a code counts as a second branch.
                branches.Add(branch);
                // The first non-blank branch name wins, and later names are ignored. Reference
                // works the same way.
                if (file.Branch == null && cell(cBranchName) != "") file.Branch = cell(cBranchName);

                periods.Add(cell(cPeriod));
                if (file.Reference == null && cell(cRef) != "") file.Reference = cell(cRef);

                DateTime date;
                // A bad date records an error but the row is still read, so its amount and card
                // are checked too.
                if (DateTime.TryParseExact(cell(cDate), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out date))
                    dates.Add(date);
                else
                    file.Errors.Add(string.Format("Line {0}: '{1}' is not a date (yyyy-MM-dd).", rowNo, cell(cDate)));

                decimal amount;
                // "0", "-5" and "12.345" all fail here. A failing row is skipped whole, so its
                // card never reaches the duplicate check or Lines.
                if (!decimal.TryParse(cell(cAmount), NumberStyles.Number, CultureInfo.InvariantCulture, out amount)
                    || amount <= 0m || decimal.Round(amount, 2) != amount)
                {
                    file.Errors.Add(string.Format("Line {0}: the amount '{1}' must be above zero with at most 2 decimals.",
                        rowNo, cell(cAmount)));
                    continue;
                }

                // Duplicates are found without regard to case. The second row is reported and
                // still added to Lines, so the error list shows it and Post refuses the file.
                string card = cell(cCard);
                if (card == "")
                    file.Errors.Add(string.Format("Line {0}: there is no card number.", rowNo));
                else if (!cards.Add(card))
                    file.Errors.Add(string.Format("Line {0}: card {1} is on the file twice.", rowNo, card));

                file.Lines.Add(new AccGiftCardExpiryLine
                {
                    CardNumber = card,
                    Customer = cell(cCustomer),
                    LastUsed = DateTime.TryParseExact(cell(cLastUsed), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out DateTime used) ? (DateTime?)used : null,
                    Amount = amount
                });
            }

            // Only added when nothing else failed, so a file whose rows were all rejected is not
            // also reported as empty.
            if (file.Lines.Count == 0 && file.Errors.Count == 0)
                file.Errors.Add("The file has no cards on it.");

            // With more than one branch, BranchCode stays null. With no rows the set is empty and
            // FirstOrDefault also gives null, so the "" test below fires only for a real blank
            // code.
            if (branches.Count > 1)
                file.Errors.Add("The file holds more than one branch (" + string.Join(", ", branches)
                    + "); import one branch's file at a time.");
            else
                file.BranchCode = branches.FirstOrDefault();
            if (file.BranchCode == "")
                file.Errors.Add("The file has no branch code.");

            DateTime month;
            // periods.Count != 1 short-circuits, so First() is never called on an empty set. The
            // parsed month is used only for the date check; Period keeps the text as written.
            if (periods.Count != 1 || !DateTime.TryParseExact(periods.First(), "yyyy-MM",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out month))
                file.Errors.Add("The file must hold one month (Period yyyy-MM); it has "
                    + string.Join(", ", periods.Select(p => "'" + p + "'")) + ".");
            else
            {
                file.Period = periods.First();
                // No dates means every date was unreadable and already reported, and file.Date
                // keeps its default.
                if (dates.Count > 1)
                    file.Errors.Add("The file holds more than one date.");
                else if (dates.Count == 1)
                {
                    file.Date = dates.First();
                    if (file.Date.Year != month.Year || file.Date.Month != month.Month)
                        file.Errors.Add(string.Format("The date {0:yyyy-MM-dd} is not in {1}.", file.Date, file.Period));
                }
            }

            // With no Reference column or value, the reference becomes "GCEXP-" followed by the
            // Period. If Period was never set, that is just "GCEXP-".
            if (string.IsNullOrEmpty(file.Reference))
                file.Reference = "GCEXP-" + file.Period;
            if (file.Reference.Length > 50)
                file.Reference = file.Reference.Substring(0, 50);
            return file;
        }

        static void Check(AccGiftCardExpiryFile file)
        {
            // A missing configuration is treated as empty, so both accounts are reported as not
            // set.
            var cfg = AccSetupDL.GetConfig() ?? new AccConfigInfo();
            file.LiabilityAccount = (cfg.GiftCardLiability ?? "").Trim();
            file.ExpiredAccount = (cfg.GiftCardExpired ?? "").Trim();

            CheckAccount(file, file.LiabilityAccount, "gift card liability");
            CheckAccount(file, file.ExpiredAccount, "expired gift cards");

            // The lookup runs only when both halves of DocKey are known.
            if (!string.IsNullOrEmpty(file.BranchCode) && file.Period != null)
            {
                object posted = AccSql.Scalar(
                    "SELECT BatchId FROM dbo.AccPostedDocument WHERE DocType = @DocType AND DocKey = @DocKey;",
                    new { DocType, DocKey = file.DocKey });
                // No row and a null BatchId both mean not posted.
                if (posted != null && posted != DBNull.Value)
                    file.PostedInBatch = Convert.ToInt32(posted);
            }
            // This is only a warning here; Post refuses the file through PostedInBatch itself.
            if (file.PostedInBatch != null)
                file.Warnings.Add(string.Format("{0} {1} was posted before, in batch {2}.",
                    file.BranchCode, file.Period, file.PostedInBatch.Value));
        }

        static void CheckAccount(AccGiftCardExpiryFile file, string number, string what)
        {
            // Check has already changed null to "" and trimmed the number.
            if (number == "")
            {
                file.Errors.Add("No " + what + " account is set (Settings, Default accounts).");
                return;
            }
            AccAccountRow account = AccSetupDL.GetAccount(number);
            if (account == null)
                file.Errors.Add(string.Format("The {0} account {1} does not exist.", what, number));
            else if (!account.Active || !account.Postable)
                file.Errors.Add(string.Format("The {0} account {1} is not active or not postable.", what, number));
        }

        /// <summary>
        /// Dr gift card liability for each card, Cr gift card expired with the total.
        /// </summary>
        public static AccBatchRequest BuildBatch(AccGiftCardExpiryFile file)
        {
            var batch = new AccBatchRequest
            {
                BatchType = "GCEXP",
                TxDate = file.Date,
                Reference = file.Reference,
                Description = Truncate("Gift cards expired " + file.Period + " ("
                    + (string.IsNullOrEmpty(file.Branch) ? file.BranchCode : file.Branch) + ")", 255),
                DocType = DocType, DocKey = file.DocKey, BranchCode = Truncate(file.BranchCode, 40)
            };
            // Ordering by card number gives the same line order whatever order the file's rows are
            // in.
            foreach (var line in file.Lines.OrderBy(l => l.CardNumber, StringComparer.OrdinalIgnoreCase))
            {
                // Cards of 10.00 and 15.50 give Dr 10.00 and Dr 15.50 to liability, and a single
                // Cr of 25.50 to expired, so the batch balances.
                var dr = AccEntryLine.Dr(file.LiabilityAccount, line.Amount,
                    Truncate("Gift card " + line.CardNumber + " expired"
                        + (string.IsNullOrEmpty(line.Customer) ? "" : " - " + line.Customer), 255));
                // LineRef carries the card number so each debit can be traced back to its card.
                dr.LineRef = Truncate(line.CardNumber, 50);
                batch.Lines.Add(dr);
            }
            batch.Lines.Add(AccEntryLine.Cr(file.ExpiredAccount, file.Total,
                Truncate(file.Lines.Count + " gift card(s) expired " + file.Period, 255)));
            return batch;
        }

        /// <summary>
        /// Posts the cards out of liability. A file with errors, or one already posted, is refused.
        /// </summary>
        public static int Post(AccGiftCardExpiryFile file, string user, bool canPostLocked)
        {
            if (file == null) throw new ArgumentNullException("file");
            // All of Parse's and Check's errors are raised together.
            if (file.Errors.Count > 0)
                throw new AccPostingException(file.Errors);
            if (file.PostedInBatch != null)
                throw new AccPostingException(string.Format("{0} {1} is already posted in batch {2}.",
                    file.BranchCode, file.Period, file.PostedInBatch.Value));
            // Exactly one batch is passed in, so element 0 is its result.
            return AccEngine.PostAll(new[] { BuildBatch(file) }, user, canPostLocked)[0];
        }

        static string Truncate(string s, int length)
        {
            // A null value becomes "", so a file without a BranchCode or Period still builds its
            // strings.
            s = s ?? "";
            return s.Length > length ? s.Substring(0, length) : s;
        }
    }
}
