/*
 * Checks a batch against the posting rules and returns every refusal as a readable message; an
 * empty list means it may post. Validate runs batch-level checks, then ValidateLine per line, then
 * the balance test, then ValidatePeriod, so messages come in that order and later checks still run
 * after earlier failures. The caller supplies the period covering TxDate and the accounts keyed by
 * number, and decides whether locked periods and inactive accounts are allowed.
 */
using System;
using System.Collections.Generic;

namespace EldaRia.Accounting
{
    /// <summary>
    /// The one place every batch is checked before it touches acc_Batches or acc_EntryLines,
    /// whatever flow produced it. Pure - no database - so it can be unit-tested without one,
    /// and every flow applies the same refusals.
    /// </summary>
    public static class AccBatchValidator
    {
        /// <summary>A human reason for every refusal, in order, so a caller can show them all
        /// rather than making the user find the next one by re-posting.</summary>
        public static List<string> Validate(AccBatchRequest batch, AccPeriodInfo period, IDictionary<string, AccAccountInfo> accounts, bool canPostLocked, bool allowInactiveAccounts = false)
        {
            var errors = new List<string>();

            // The only early return; every other check appends and carries on.
            if (batch == null)
            {
                errors.Add("There is no batch to post.");
                return errors;
            }

            if (!AccBatchTypes.IsKnown(batch.BatchType))
                errors.Add(string.Format("'{0}' is not a known batch type.", batch.BatchType));

            if (batch.TxDate == default(DateTime))
                errors.Add("The batch has no date.");

            // True when exactly one is blank; both blank means no source document and passes.
            if (string.IsNullOrWhiteSpace(batch.DocType) != string.IsNullOrWhiteSpace(batch.DocKey))
                errors.Add("A source document needs both a document type and a document key.");

            // With no lines the count error fires here, and the no-amounts message below is held
            // back by its Count test, so the problem is reported once.
            var lines = batch.Lines ?? new List<AccEntryLine>();
            if (lines.Count < 2)
                errors.Add("A batch needs at least two lines.");

            for (int i = 0; i < lines.Count; i++)
                ValidateLine(batch, lines[i], i + 1, accounts, allowInactiveAccounts, errors);

            // Example: Dr 100.00 and Cr 99.99 gives "debits 100.00, credits 99.99, difference
            // 0.01"; a single 100.00 line fails both the count and the balance.
            decimal debit = 0m, credit = 0m;
            foreach (var line in lines)
            {
                if (line == null) continue;
                debit += line.Debit;
                credit += line.Credit;
            }

            // Exact decimal comparison: two figures that differ by a sub-cent are a real
            // imbalance and are refused.
            if (debit != credit)
                errors.Add(string.Format("The batch does not balance: debits {0:0.00}, credits {1:0.00}, difference {2:0.00}.",
                    debit, credit, debit - credit));
            else if (debit == 0m && lines.Count >= 2)
                errors.Add("The batch has no amounts.");

            // Runs even after line errors, so a closed period is reported alongside them.
            ValidatePeriod(batch, period, canPostLocked, errors);

            return errors;
        }

        private static void ValidateLine(AccBatchRequest batch, AccEntryLine line, int lineNo,
                                         IDictionary<string, AccAccountInfo> accounts, bool allowInactiveAccounts, List<string> errors)
        {
            string where = "Line " + lineNo + ": ";

            if (line == null)
            {
                errors.Add(where + "the line is empty.");
                return;
            }

            // The else-if means a negative line gets only this message, not also the one-side one.
            if (line.Debit < 0m || line.Credit < 0m)
                // A negative leg means the sign belongs on the other side, and silently negating
                // one here would mask the upstream bug.
                errors.Add(where + "amounts cannot be negative; put the amount on the other side instead.");
            else if ((line.Debit > 0m) == (line.Credit > 0m))
                errors.Add(where + "exactly one of debit and credit must be above zero.");

            if (!AccMoney.HasAtMostTwoDecimals(line.Debit) || !AccMoney.HasAtMostTwoDecimals(line.Credit))
                errors.Add(where + "amounts must be rounded to cents (AccMoney.Round) before posting.");

            // entity_type and entity_code go together or not at all.
            bool hasType = !string.IsNullOrWhiteSpace(line.EntityType);
            bool hasCode = !string.IsNullOrWhiteSpace(line.EntityCode);
            // A missing half is one error; the C/S test runs only when both are present.
            if (hasType != hasCode)
                errors.Add(where + "a customer or supplier needs both its type and its number.");
            else if (hasType && line.EntityType != "C" && line.EntityType != "S")
                errors.Add(where + string.Format("'{0}' is not a customer (C) or supplier (S).", line.EntityType));

            if (string.IsNullOrWhiteSpace(line.AccountNumber))
            {
                errors.Add(where + "no account.");
                return;
            }

            AccAccountInfo account;
            // The dictionary's own comparer decides how account numbers match; a missing account
            // ends this line's checks, as there is no control type to test.
            if (accounts == null || !accounts.TryGetValue(line.AccountNumber, out account) || account == null)
            {
                errors.Add(where + string.Format("account {0} does not exist.", line.AccountNumber));
                return;
            }

            if (!account.Active && !allowInactiveAccounts)
                errors.Add(where + string.Format("account {0} is inactive.", line.AccountNumber));
            if (!account.Postable)
                errors.Add(where + string.Format("account {0} is a summary account and cannot take postings.", line.AccountNumber));

            string control = account.ControlType;
            // Control types are compared as exact upper-case strings; after this refusal the
            // entity checks below still run.
            if (batch.BatchType == AccBatchTypes.Manual
                && (control == "DEBTORS" || control == "CREDITORS" || control == "INVENTORY"))
            {
                // Subledger control accounts must only move through the documents and adjustment
                // flows that own their subledger detail.
                errors.Add(where + string.Format("account {0} is a control account and can only be posted from Melvinix documents, customer or supplier journals, or stock adjustments.", line.AccountNumber));
            }

            // Each entity rule returns after its message, so an 'S' line on debtors control gets
            // only the needs-the-customer message.
            if (control == "DEBTORS" && line.EntityType != "C")
            {
                // A debtors control entry without its customer cannot be collected.
                errors.Add(where + string.Format("account {0} is debtors control and needs the customer.", line.AccountNumber));
                return;
            }
            if (control == "CREDITORS" && line.EntityType != "S")
            {
                errors.Add(where + string.Format("account {0} is creditors control and needs the supplier.", line.AccountNumber));
                return;
            }
            if (line.EntityType == "C" && control != "DEBTORS")
            {
                errors.Add(where + string.Format("a customer can only be posted on debtors control, not on account {0}.", line.AccountNumber));
                return;
            }
            if (line.EntityType == "S" && control != "CREDITORS")
                errors.Add(where + string.Format("a supplier can only be posted on creditors control, not on account {0}.", line.AccountNumber));
        }

        private static void ValidatePeriod(AccBatchRequest batch, AccPeriodInfo period, bool canPostLocked, List<string> errors)
        {
            // A missing date was already reported in Validate.
            if (batch.TxDate == default(DateTime)) return; // already reported

            // Every GL write is dated into a period; a date outside every period is refused.
            if (period == null)
            {
                errors.Add(string.Format("No financial period covers {0:yyyy-MM-dd}. Create the financial year first.", batch.TxDate));
                return;
            }

            // The year flag is tested first because a closed year can still list its periods as
            // Open; canPostLocked plays no part here.
            if (period.YearClosed || period.Status == AccPeriodStatus.Closed)
            {
                // A closed year or period is refused outright, whatever the user's rights.
                errors.Add(string.Format("Period {0} ({1:yyyy-MM-dd} to {2:yyyy-MM-dd}) is closed.",
                    period.PeriodNo, period.StartDate, period.EndDate));
                return;
            }

            // An Open period passes; a Locked one passes only with canPostLocked.
            if (period.Status == AccPeriodStatus.Locked && !canPostLocked)
                errors.Add(string.Format("Period {0} ({1:yyyy-MM-dd} to {2:yyyy-MM-dd}) is locked; only users with year-end rights can post into it.",
                    period.PeriodNo, period.StartDate, period.EndDate));
        }
    }
}
