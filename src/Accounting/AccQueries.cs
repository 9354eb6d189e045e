/*
 * Reads general-ledger data for screens and reports, and keeps one saved journal draft per user
 * for each draft type. Every read goes through AccSql.Query with an anonymous object whose
 * property names match the SQL parameters. The two ledger-line queries share one SELECT text and
 * each appends its own filter and ordering. SaveDraft deletes the old header, then writes the new
 * header and its lines on one connection inside one scope. GetDraft reads the newest header back
 * and then loads its lines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>Ledger balances, ledger lines, saved drafts and party lists, read from the database.</summary>
    public static class AccQueries
    {
        /// <summary>
        /// Shared column list for ledger lines. The account name falls back to an empty string when
        /// the account is missing from AccAccount, and a line without its own description takes the
        /// batch description. EntityName is looked up only for entity type C from Customer or S
        /// from Supplier, and stays null for any other type. Callers append a WHERE and an ORDER
        /// BY, so this text must end without a semicolon.
        /// </summary>
        const string LineSelect = @"SELECT e.BatchId, e.LineNumber, e.AccountNumber, ISNULL(a.name, '') AS AccountName, b.TxDate, b.BatchType,
                b.Reference, b.Description AS BatchDescription, ISNULL(e.Description, b.Description) AS Description, e.Debit, e.Credit,
                e.EntityType, e.EntityCode,
                CASE e.EntityType WHEN 'C' THEN (SELECT TOP 1 CustomerName FROM dbo.Customer WHERE CustomerNumber = e.EntityCode)
                                  WHEN 'S' THEN (SELECT TOP 1 SupplierName FROM dbo.Supplier WHERE SupplierNumber = e.EntityCode) END AS EntityName,
                b.SourceTable, b.SourceKey, b.ReversesBatchId, b.ReversedByBatchId, b.CreatedBy, b.CreatedOn
            FROM dbo.AccEntry e
            JOIN dbo.AccBatch b ON b.Id = e.BatchId
            LEFT JOIN dbo.AccAccount a ON a.account_number = e.AccountNumber";

        /// <summary>Debit and credit of one account up to a date, optionally from a date as well.</summary>
        public static AccTotals GetAccountTotals(string accountNumber, DateTime? from, DateTime to)
        {
            // ISNULL keeps both sums at zero when no line matches, so the query always returns
            // exactly one row. A null @From drops the lower bound, which gives a balance brought
            // forward up to @To. RECOMPILE lets the plan follow whether @From is null.
            const string Sql = @"SELECT ISNULL(SUM(e.Debit), 0) AS Debit, ISNULL(SUM(e.Credit), 0) AS Credit
                                             FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                                             WHERE e.AccountNumber = @Account AND b.TxDate <= @To AND (@From IS NULL OR b.TxDate >= @From)
                                             OPTION (RECOMPILE);";
            // Both bounds are cut to their dates before they are compared, and from stays null
            // when no start date is given.
            var row = AccSql.Query<AccTotals>(Sql, new { Account = accountNumber, From = from?.Date, To = to.Date });
            // Single depends on the aggregate always yielding one row; it would throw on none or
            // several.
            return row.Single();
        }

        /// <summary>Every posted line for one account in a period, oldest first.</summary>
        public static List<AccLedgerLine> ListAccountLines(string accountNumber, DateTime from, DateTime to)
        {
            // BETWEEN includes both ends. Ordering by date, then batch, then line number gives a
            // fixed order when several batches share a date.
            return AccSql.Query<AccLedgerLine>(LineSelect + @" WHERE e.AccountNumber = @Account AND b.TxDate BETWEEN @From AND @To
                                                              ORDER BY b.TxDate, e.BatchId, e.LineNumber;",
                new { Account = accountNumber, From = from.Date, To = to.Date });
        }

        /// <summary>
        /// Lines of one batch in line order, with the same columns as the account listing.
        /// </summary>
        public static List<AccLedgerLine> ListBatchLines(int batchId)
        {
            return AccSql.Query<AccLedgerLine>(LineSelect + @" WHERE e.BatchId = @Id ORDER BY e.LineNumber;", new { Id = batchId });
        }

        /// <summary>The newest saved draft of a kind for one user.</summary>
        public static AccDraftInfo GetDraft(string draftType, string user)
        {
            // TOP 1 with ORDER BY Id DESC takes the highest id, the one written last, if more than
            // one header exists for the pair.
            const string Header = @"SELECT TOP 1 Id, DraftType, Reference, Description, BankAccount, CreatedBy, CreatedOn
                                                              FROM dbo.AccDraft WHERE DraftType = @Type AND CreatedBy = @User ORDER BY Id DESC;";
            const string Lines = @"SELECT LineNumber, TxDate, AccountNumber, EntityType, EntityCode, Reference, Description,
                                                                      TaxTypeId, Debit, Credit FROM dbo.AccDraftLine WHERE DraftId = @Id ORDER BY LineNumber;";
            // FirstOrDefault turns a missing draft into a null return, which callers must check.
            var draft = AccSql.Query<AccDraftInfo>(Header, new { Type = draftType, User = user }).FirstOrDefault();
            if (draft != null)
            {
                // Lines are fetched in a second query only when a header was found, and they are
                // appended to the draft's own Lines list.
                draft.Lines.AddRange(AccSql.Query<AccDraftLineInfo>(Lines, new { Id = draft.Id }));
            }
            return draft;
        }

        /// <summary>Replaces the saved draft for (type, user) with this one.</summary>
        public static void SaveDraft(AccDraftInfo draft)
        {
            // Type and user are the key the draft is replaced under, so both must be present.
            if (draft == null || string.IsNullOrWhiteSpace(draft.DraftType) || string.IsNullOrWhiteSpace(draft.CreatedBy))
            {
                throw new ArgumentException("A draft needs a type and a user.");
            }
            // All writes run on one connection inside the scope from AccSetupDL.NewScope, and that
            // scope is completed only after the last line has been written.
            using (var scope = AccSetupDL.NewScope())
            using (var conn = AccSql.Open())
            {
                // Removes any earlier draft for the same type and user before the new one is
                // inserted.
                AccSql.Execute(conn, "DELETE dbo.AccDraft WHERE DraftType = @Type AND CreatedBy = @User;", new { Type = draft.DraftType, User = draft.CreatedBy });
                const string HeaderSql = @"INSERT dbo.AccDraft (DraftType, Reference, Description, BankAccount, CreatedBy)
                                                               VALUES (@Type, @Reference, @Description, @Bank, @User); SELECT CAST(SCOPE_IDENTITY() AS INT);";
                // SCOPE_IDENTITY returns the header id created in this batch, and that id becomes
                // the DraftId of every line. A null reference or description is stored as an empty
                // string.
                int id = Convert.ToInt32(AccSql.Scalar(conn, HeaderSql,
                        new { Type = draft.DraftType, Reference = draft.Reference ?? "", Description = draft.Description ?? "", Bank = draft.BankAccount, User = draft.CreatedBy }));
                // Lines are renumbered from 1 in list order, whatever numbers they carried, so a
                // draft of three lines is stored as 1, 2 and 3.
                int line = 1;
                foreach (AccDraftLineInfo l in draft.Lines)
                {
                    // The number is passed as a short, and the post-increment sends the current
                    // value before moving on to the next.
                    AccSql.Execute(conn, @"INSERT dbo.AccDraftLine (DraftId, LineNumber, TxDate, AccountNumber, EntityType, EntityCode, Reference, Description, TaxTypeId, Debit, Credit)
                                           VALUES (@Id, @No, @Date, @Account, @EntityType, @EntityCode, @Reference, @Description, @Tax, @Debit, @Credit);",
                        new { Id = id, No = (short)line++, Date = l.TxDate, Account = l.AccountNumber, l.EntityType, l.EntityCode, l.Reference, l.Description, Tax = l.TaxTypeId, l.Debit, l.Credit });
                }
                // Complete is the last step, so an exception in any insert leaves the scope
                // uncompleted.
                scope.Complete();
            }
        }

        /// <summary>
        /// Deletes the header for the pair on its own, with no scope; if no draft exists, nothing
        /// is deleted.
        /// </summary>
        public static void DeleteDraft(string draftType, string user)
        {
            AccSql.Execute("DELETE dbo.AccDraft WHERE DraftType = @Type AND CreatedBy = @User;", new { Type = draftType, User = user });
        }

        /// <summary>Every customer with a number, in one query.</summary>
        public static List<AccPartyInfo> ListCustomers()
        {
            // Rows with a null or empty number are left out, and a null name becomes an empty
            // string. Sorting by name and then by number keeps equal names in a fixed order.
            return AccSql.Query<AccPartyInfo>(@"SELECT CustomerNumber AS Number, ISNULL(CustomerName, '') AS Name FROM dbo.Customer
                                                WHERE ISNULL(CustomerNumber, '') <> '' ORDER BY CustomerName, CustomerNumber;");
        }

        /// <summary>
        /// Same shape and filtering as ListCustomers, over the Supplier table.
        /// </summary>
        public static List<AccPartyInfo> ListSuppliers()
        {
            return AccSql.Query<AccPartyInfo>(@"SELECT SupplierNumber AS Number, ISNULL(SupplierName, '') AS Name FROM dbo.Supplier
                                                WHERE ISNULL(SupplierNumber, '') <> '' ORDER BY SupplierName, SupplierNumber;");
        }
    }

    /// <summary>
    /// Number and name of a customer or supplier, as the two list queries return them.
    /// </summary>
    public sealed class AccPartyInfo
    {
        public string Number { get; set; }
        public string Name { get; set; }
    }
}
