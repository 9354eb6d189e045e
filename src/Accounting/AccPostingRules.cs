/*
 * Holds the shared machinery the posting rules stand on: the document-type keys, the journal
 * descriptions that documents post for themselves, the list of rules, and the helpers each rule
 * uses to find rows, re-read them and turn them into batches. A caller first asks a rule for
 * unposted keys in a date range, then asks it to build one batch per key. Both steps go through
 * RuleBase, which loads a posting context once per pass and hands it to the rule's own Build. Rows
 * come back as case-insensitive dictionaries read through Money, Num, Text, Date and Flag. The
 * VAT, split and journal helpers then append balancing legs to an AccBatchBuilder, and BuildInto
 * fills the request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Transactions;

namespace EldaRia.Accounting
{
    // The posting rules themselves: for each source document, which accounts it moves and by how
    // much. Every rule re-reads its document at post time (the SQL is embedded; there's no other
    // copy here), so an edited transaction posts what it says now, never the stale amounts.
    public static partial class AccPostingRules
    {
        // Which GL batch posts which source document.
        public static class DocTypes
        {
            /// <summary>
            /// Each value is also the DocType written to and matched in dbo.AccPostedDocument by
            /// NotPosted, and some queries repeat these literals (N'InvoiceHeader',
            /// N'TransfersIBTHeader', N'CCVHeader'). Renaming one therefore makes every document of
            /// that kind already posted look unposted again.
            /// </summary>
            public const string Invoice = "InvoiceHeader";
            /// <summary>
            /// Derived from Invoice, giving "InvoiceHeader.Cancel", so a reversal is recorded under
            /// its own key and never counts as the invoice itself being posted.
            /// </summary>
            public const string InvoiceCancel = Invoice + ".Cancel";
            public const string CreditNote = "CreditNoteHeader";
            public const string Receipt = "Payment";
            public const string Grv = "GRVHeader";
            public const string Ccv = "CCVHeader";
            public const string SupplierInvoice = "SupplierInvoice";
            public const string SupplierDebitNote = "SupplierDebitNote";
            public const string SupplierJournal = "SupplierJournal";
            public const string CustomerJournal = "Journal";
            public const string Ibt = "TransfersIBTHeader";
            /// <summary>
            /// A literal, not Ibt plus a suffix, unlike InvoiceCancel.
            /// </summary>
            public const string IbtCancel = "TransfersIBT.Cancel";
            public const string StockAdjustment = "InventoryTransaction";
            public const string CashUp = "CashUpRecon";
            public const string ConsignmentUsage = "InvoiceHeaderCons";
            public const string SupplierStockJournal = "SupplierStockJnl";
        }

        // Customer Journal descriptions written by source documents. Those documents post
        // themselves, so the customer journal rule leaves these rows alone.
        internal static readonly string[] CustomerJournalsFromDocuments =
        {
            "Invoice", "Credit", "IBTInvoice", "IBTInvoice-Cancel", "Payment", "Refund",
            "GCPayment", "GiftCard Sale", "Contra Payment", "Payment Reversal", "Invoice Cons Usage",
        };

        // Supplier journal descriptions written by documents that post themselves.
        internal static readonly string[] SupplierJournalsFromDocuments =
        {
            "Invoice", "Non Stock Invoice", "CCV - Stock Ret", "Non Stock Debit Note", "Payment",
            "Contra Payment", "Invoice Consignment", "Consignment Invoice", "FA Purchase",
        };

        /// <summary>
        /// The descriptions the supplier payment rule posts. Its query and its Build both test
        /// against this list. Both descriptions also appear in SupplierJournalsFromDocuments, so
        /// the general supplier journal rule leaves these rows alone.
        /// </summary>
        internal static readonly string[] SupplierPaymentDescriptions = { "Payment", "Contra Payment" };

        /// <summary>
        /// Builds an SQL predicate for another query to embed. It is true for journal rows that a
        /// document posts: CLNT rows whose trimmed description is in the customer list, and SPLR
        /// rows whose trimmed description is in the supplier list or starts with CCV. Both column
        /// arguments are pasted in as written. For example, ("t.Type", "t.Desc") yields ((t.Type =
        /// N'CLNT' AND LTRIM(RTRIM(t.Desc)) IN (N'Invoice', ...)) OR (t.Type = N'SPLR' AND (... OR
        /// LTRIM(RTRIM(t.Desc)) LIKE N'CCV%'))).
        /// </summary>
        public static string PostedByDocumentSql(string typeColumn, string descriptionColumn)
        {
            // `LTRIM(RTRIM(...))`, not TRIM(): T-SQL TRIM() needs SQL Server 2017 or later.
            string trimmed = "LTRIM(RTRIM(" + descriptionColumn + "))";
            return @"((" + typeColumn + " = N'CLNT' AND " + trimmed + " IN ("
                   + string.Join(", ", CustomerJournalsFromDocuments.Select(x => "N'" + x + "'"))
                   + ")) OR (" + typeColumn + " = N'SPLR' AND (" + trimmed + " IN ("
                   + string.Join(", ", SupplierJournalsFromDocuments.Select(x => "N'" + x + "'"))
                   + ") OR " + trimmed + " LIKE N'CCV%')))";
        }

        /// <summary>
        /// Returns new rule instances on every call. Each instance caches its posting context, so a
        /// fresh list per pass means fresh lookups. The list keeps this order, with each
        /// cancellation rule placed just after the rule for the document it reverses.
        /// </summary>
        public static List<IAccPostingRule> Standard()
        {
            return new List<IAccPostingRule>
            {
                new InvoiceRule(),
                new InvoiceCancelRule(),
                new ConsignmentUsageRule(),
                new CreditNoteRule(),
                new ReceiptRule(),
                new GrvRule(),
                new CcvRule(),
                new SupplierInvoiceRule(),
                new SupplierDebitNoteRule(),
                new SupplierPaymentRule(),
                new CustomerJournalRule(),
                new SupplierJournalRule(),
                new SupplierStockJournalRule(),
                new IbtRule(),
                new IbtCancelRule(),
                new StockAdjustmentRule(),
                new CashUpRule(),
            };
        }

        // The queries add a day to @To, which must stay inside the date range.
        private static readonly DateTime LastQueryableDay = new DateTime(9999, 12, 30);

        // ---------------------------------------------------------------

        // Source amounts are decimal(18,2); the GL's are decimal(18,4). A document's batch
        // may be out by up to this much before it is refused; the difference is settled
        // through the rounding account.
        private const decimal DocumentRounding = 1.00m;

        internal abstract class RuleBase : IAccPostingRule
        {
            public abstract string DocType { get; }
            public abstract string Name { get; }

            protected abstract string UnpostedSql { get; }

            // Look up tax type ids / follow-up accounts once per pass, not once per document.
            private AccPostingContext context;

            public IList<string> FindUnposted(SqlConnection conn, DateTime from, DateTime to)
            {
                // Reloaded at the start of every pass, so changes to tax types or accounts made
                // between passes are picked up.
                context = AccPostingContext.Load(conn);
                return Keys(conn, UnpostedSql, from, to);
            }

            public AccBatchRequest Build(SqlConnection conn, string docKey)
            {
                // Build can be called without FindUnposted first, for a single named document. The
                // context is then loaded lazily and reused for later calls on this instance.
                if (context == null) context = AccPostingContext.Load(conn);
                return Build(conn, context, docKey);
            }

            protected abstract AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key);

            /// <summary>
            /// Returns a correlated NOT EXISTS clause for this rule's DocType; keyExpression is an
            /// expression from the outer query, as in NotPosted("h.GRVNumber"). COLLATE
            /// DATABASE_DEFAULT lets the source key compare with DocKey when their collations
            /// differ.
            /// </summary>
            protected string NotPosted(string keyExpression)
            {
                return "NOT EXISTS (SELECT 1 FROM dbo.AccPostedDocument d WHERE d.DocType = N'" + DocType
                       + "' AND d.DocKey = " + keyExpression + " COLLATE DATABASE_DEFAULT)";
            }

            /// <summary>
            /// TxDate drops the time of day, and Reference falls back to the document key when the
            /// document has none.
            /// </summary>
            protected AccBatchRequest NewBatch(string batchType, DateTime date, string key, string reference, string description)
            {
                return new AccBatchRequest
                {
                    BatchType = batchType,
                    TxDate = date.Date,
                    DocType = DocType,
                    DocKey = key,
                    Reference = reference ?? key,
                    Description = description,
                };
            }

            /// <summary>
            /// Returned rather than thrown, so callers write throw Missing(key) and the compiler
            /// sees the throw.
            /// </summary>
            internal AccPostingException Missing(string key)
            {
                return new AccPostingException(DocType + " " + key + " no longer exists.");
            }
        }

        private static List<string> Keys(SqlConnection conn, string sql, DateTime from, DateTime to)
        {
            var keys = new List<string>();
            using (var cmd = new SqlCommand(sql, conn))
            {
                // Seconds: 300 allows a scan over a long date range up to five minutes.
                cmd.CommandTimeout = 300;
                cmd.Parameters.Add("@From", SqlDbType.Date).Value = from.Date;
                cmd.Parameters.Add("@To", SqlDbType.Date).Value = to.Date < LastQueryableDay ? to.Date : LastQueryableDay;
                using (var rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                    {
                        if (!rdr.IsDBNull(0)) keys.Add(rdr.GetValue(0).ToString());
                    }
            }
            return keys;
        }

        private static List<Dictionary<string, object>> Rows(SqlConnection conn, string sql, object parameters)
        {
            var rows = new List<Dictionary<string, object>>();
            using (var cmd = new SqlCommand(sql, conn))
            {
                foreach (PropertyInfo p in parameters.GetType().GetProperties())
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(parameters) ?? DBNull.Value);
                using (var rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < rdr.FieldCount; i++)
                            row[rdr.GetName(i)] = rdr.IsDBNull(i) ? null : rdr.GetValue(i);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>
        /// Refuses a document that has gone, through Missing. It also refuses a key that matches
        /// several rows, naming the count, so a rule never posts from an arbitrary one of several
        /// duplicates.
        /// </summary>
        private static Dictionary<string, object> Single(SqlConnection conn, string sql, object parameters,
                                                         RuleBase rule, string key)
        {
            List<Dictionary<string, object>> rows = Rows(conn, sql, parameters);
            if (rows.Count == 0) throw rule.Missing(key);
            if (rows.Count > 1)
                throw new AccPostingException("There are " + rows.Count + " " + rule.DocType
                                              + " documents numbered " + key + "; fix the duplicate first.");
            return rows[0];
        }

        /// <summary>
        /// NULL reads as zero; any other value passes through AccMoney.Round.
        /// </summary>
        private static decimal Money(Dictionary<string, object> row, string column)
        {
            object v = row[column];
            return v == null ? 0m : AccMoney.Round(Convert.ToDecimal(v));
        }

        /// <summary>
        /// Returns a double; callers cast back to decimal for weights and quantities.
        /// </summary>
        private static double Num(Dictionary<string, object> row, string column)
        {
            object v = row[column];
            return v == null ? 0d : Convert.ToDouble(v);
        }

        /// <summary>
        /// Trims both ends, so a value of only spaces becomes an empty string, not null, and ??
        /// fallbacks don't fire on it.
        /// </summary>
        private static string Text(Dictionary<string, object> row, string column)
        {
            object v = row[column];
            return v == null ? null : v.ToString().Trim();
        }

        /// <summary>
        /// No null check: Convert.ToDateTime of a null object returns DateTime.MinValue, so
        /// StockAdjustmentRule tests for a null date before calling this.
        /// </summary>
        private static DateTime Date(Dictionary<string, object> row, string column)
        {
            return Convert.ToDateTime(row[column]);
        }

        private static bool Flag(Dictionary<string, object> row, string column)
        {
            object v = row[column];
            // NULL reads as false.
            return v != null && Convert.ToBoolean(v);
        }

        // ---------------------------------------------------------------

        // Add a document's VAT leg: the standard tax type's account, or, when the document
        // is zero-rated, return the zero-rated tax type so its exclusive value is coded
        // with it.
        private static int? AddVat(AccBatchBuilder b, AccPostingContext c, DateTime date, decimal signedVat, decimal exclusive)
        {
            // signedVat already carries the posting sign, so a sale passes negative VAT to credit
            // it. With VAT present, one VAT leg is coded with the standard tax type for the date,
            // and null is returned so the exclusive legs carry no tax code of their own. With no
            // VAT but some exclusive value, nothing is added and the zero-rated type is returned
            // for the caller to put on the exclusive legs. With neither, the result is null.
            if (signedVat != 0m)
            {
                // The rate is discarded; only the tax type id is needed here.
                decimal ignoredRate;
                int taxTypeId = c.StandardTaxTypeId(date, out ignoredRate);
                b.Add(c.Vat, signedVat, "VAT", tax: taxTypeId, taxExclusive: exclusive);
                return null;
            }
            if (exclusive != 0m) return c.ZeroRatedTaxTypeId(date);
            return null;
        }

        // ---------------------------------------------------------------

        // A sale with no VAT whose lines are all loyalty redemptions: supplies without VAT,
        // not zero-rated supplies, so they carry no tax type.
        private static bool OutsideVat(decimal vat, IList<Dictionary<string, object>> lines)
        {
            // Needs at least one line, so a document with no lines and no VAT still goes through
            // AddVat. LoyaltyRedemption.IsItem judges each line by its part number.
            return vat == 0m && lines.Count > 0
                   && lines.All(l => LoyaltyRedemption.IsItem(Text(l, "PartNumber")));
        }

        // ---------------------------------------------------------------

        // Split an exclusive amount across keyed accounts by weight, so each one lands on its
        // own tax line.
        private static void AddSplit(AccBatchBuilder b, decimal signedExclusive,
                                     IList<KeyValuePair<string, decimal>> accountWeights,
                                     string fallbackAccount, string description, int? taxTypeId)
        {
            // Zero weights are dropped first so no zero-value legs are written. If none are left,
            // the whole amount goes to fallbackAccount as one leg.
            var weights = accountWeights.Where(w => w.Value != 0m).ToList();
            if (weights.Count == 0)
            {
                b.Add(fallbackAccount, signedExclusive, description, tax: taxTypeId,
                      taxExclusive: taxTypeId.HasValue ? signedExclusive : (decimal?)null);
                return;
            }
            // Split divides signedExclusive by the remaining weights. For example, -100.00 over
            // weights 60 and 40 gives -60.00 and -40.00 on the two accounts, each coded with the
            // tax type and carrying its own amount as the exclusive.
            decimal[] amounts = AccBatchBuilder.Split(signedExclusive, weights.Select(w => w.Value).ToList());
            for (int i = 0; i < amounts.Length; i++)
                b.Add(weights[i].Key, amounts[i], description, tax: taxTypeId,
                      taxExclusive: taxTypeId.HasValue ? amounts[i] : (decimal?)null);
        }

        // The supplier a document is for; every supplier document needs one.
        private static string RequireSupplier(Dictionary<string, object> header, string key)
        {
            string supplier = Text(header, "SupplierNumber");
            // A supplier number of only spaces counts as none.
            if (string.IsNullOrWhiteSpace(supplier)) throw new AccPostingException("Document " + key + " has no supplier.");
            return supplier;
        }

        // The customer or supplier journal row with the given key.
        private static Dictionary<string, object> JournalRow(SqlConnection conn, string table, string partyColumn,
                                                             string key, RuleBase rule)
        {
            int journalKey;
            // Journal keys arrive as text; one that isn't an integer can't name a row and is
            // reported as missing.
            if (!int.TryParse(key, out journalKey)) throw rule.Missing(key);
            // The party column is aliased to Party, so customer and supplier journals read the
            // same way. JournalType is selected only for a table ending in SupplierJournal.
            return Single(conn, "SELECT JournalKey, " + partyColumn + " AS Party, JournalDate, JournalDesc, Reference, Amount"
                                + (table.EndsWith("SupplierJournal") ? ", JournalType" : "")
                                + " FROM " + table + " WHERE JournalKey = @Id;",
                          new { Id = journalKey }, rule, key);
        }

        // A journal-only batch: `amount` (positive = debit) against the party's control account.
        private static AccBatchRequest JournalBatch(AccPostingContext c, Dictionary<string, object> j, string key, string desc,
                                                    string batchType, string controlAccount, string entityType, string entityCode,
                                                    string contra, bool hasVat, RuleBase rule)
        {
            DateTime date = Date(j, "JournalDate");
            // The amount keeps its sign: Amount 115.00 debits the control account 115.00, and
            // -115.00 credits it.
            decimal amount = Money(j, "Amount");
            var b = new AccBatchBuilder();
            b.Add(controlAccount, amount, desc, entityType, entityCode);
            // With VAT, -amount is split at the standard rate for the journal date. The contra
            // takes the exclusive part and the VAT account takes the VAT part, coded with the tax
            // type.
            if (hasVat)
            {
                decimal rate;
                int taxTypeId = c.StandardTaxTypeId(date, out rate);
                decimal exclusive, vat;
                AccMoney.SplitInclusive(-amount, rate, out exclusive, out vat); // a debit to the control account raises the charge
                b.Add(contra, exclusive, desc);
                b.Add(c.Vat, vat, "VAT on " + desc, tax: taxTypeId, taxExclusive: exclusive);
            }
            else
            {
                // Without VAT, the contra takes the whole opposite amount, so the two legs match
                // exactly.
                b.Add(contra, -amount, desc);
            }
            // Built without NewBatch because this helper is static. The rule supplies DocType, and
            // Reference falls back to the key just as NewBatch does.
            var request = new AccBatchRequest
            {
                BatchType = batchType,
                TxDate = date.Date,
                DocType = rule.DocType,
                DocKey = key,
                Reference = Text(j, "Reference") ?? key,
                Description = desc + " " + entityCode,
            };
            // No rounding account and zero tolerance, so no difference is absorbed for a journal
            // batch.
            b.BuildInto(request, null, 0m);
            return request;
        }
    }
}
