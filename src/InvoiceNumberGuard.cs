/*
 * Saves new invoice headers under a SQL Server application lock and cancels unfinished invoices.
 * InsertNewHeader retries TryInsertNewHeader, and each attempt runs in its own
 * SharedTransaction.Run. The lock, the free-number search and the insert therefore sit on one
 * connection and commit or roll back together. Renumbering goes through NumberPool on that same
 * connection. CancelNewInvoice uses the same helper, so the serial release and the deletes all
 * happen or none do.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static class InvoiceNumberGuard
    {
        /// <summary>
        /// Every till must use this exact resource name, since sp_getapplock only serialises
        /// callers that ask for the same one.
        /// </summary>
        private const string LockName = "Melvinix.NewInvoiceHeader";

        // Saves a brand-new invoice so that no two tills can end up
        // sharing the same invoice number.
        //
        //   1. An exclusive application lock, owned by the transaction,
        //      keeps other tills out while a number is checked and saved.
        //
        //   2. If the number is already in use, the next one is drawn from
        //      the number pool until a free one is found, and the caller is
        //      told through renumbered.
        //
        //   3. A duplicate-key error on save is retried, up to three
        //      attempts in all.
        public static void InsertNewHeader(MelvinixDataContext db, InvoiceHeader header, Action<string, int> renumbered)
        {
            const int MaxAttempts = 3;

            // Attempts 1 and 2 swallow a duplicate-key SqlException and loop. On attempt 3 the
            // filter is false, so that error reaches the caller, and any other exception does so
            // at once.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    TryInsertNewHeader(db, header, renumbered);
                    return;
                }
                catch (SqlException ex)
                    when ((ex.Number == 2601 || ex.Number == 2627) && attempt < MaxAttempts)
                {
                    // A unique index or key caught a clash - try again.
                }
            }
        }

        // Abandons an invoice whose lines are already saved. Closed
        // invoices are refused.
        public static void CancelNewInvoice(MelvinixDataContext db, string invoiceNumber)
        {
            SharedTransaction.Run(db, conn =>
            {
                // An invoice that does not exist counts 0 here, so the update and deletes below
                // simply touch no rows.
                int closedCount = db.ExecuteQuery<int>(
                    "SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = {0} AND TransactionClosed = 1",
                    invoiceNumber).Single();

                if (closedCount > 0)
                {
                    // Throwing inside the work skips tx.Complete, so nothing is changed.
                    throw new InvalidOperationException("Invoice " + invoiceNumber +
                        " is already closed, so it can't be cancelled.");
                }

                // Serial numbers held by this open invoice go back to GRV, the same text that
                // SerialNumbers.SerObjectType writes.
                db.ExecuteCommand(
                    "UPDATE InventorySerialNumber SET ObjectType = 'GRV' WHERE ObjectNumber = {0} AND ObjectType = 'OPENINVOICE'",
                    invoiceNumber);

                db.ExecuteCommand("DELETE FROM InvoiceSerials WHERE InvoiceNumber = {0}", invoiceNumber);
                db.ExecuteCommand("DELETE FROM InvoiceExtras WHERE InvoiceNumber = {0}", invoiceNumber);
                db.ExecuteCommand("DELETE FROM InvoiceLine WHERE InvoiceNumber = {0}", invoiceNumber);
                db.ExecuteCommand("DELETE FROM InvoiceHeader WHERE InvoiceNumber = {0}", invoiceNumber);
            }, 60);
        }

        private static void TryInsertNewHeader(MelvinixDataContext db, InvoiceHeader header, Action<string, int> renumbered)
        {
            SharedTransaction.Run(db, conn =>
            {
                // With LockOwner Transaction, the lock is held until SharedTransaction.Run's scope
                // commits or rolls back, covering both the number check and the insert; waiting is
                // capped at 20000 ms.
                int lockResult = db.ExecuteQuery<int>(
                    "DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', " +
                    "@LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;",
                    LockName).Single();
                if (lockResult < 0)
                {
                    throw new TimeoutException("Another till is busy saving an invoice. Please try again.");
                }

                // Keep drawing numbers until one is found that no saved
                // invoice already uses.
                while (db.ExecuteQuery<int>(
                    "SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = {0}", header.InvoiceNumber).Single() > 0)
                {
                    // The pool reply is split on commas. Field 0 becomes the invoice number, and
                    // field 1, converted to int, goes with it to renumbered. The loop then checks
                    // the new number again.
                    string[] next = NumberPool.GetNextItemNumber(NumberPool.NumberType.INVOICE, conn).Split(',');
                    header.InvoiceNumber = next[0];
                    renumbered(next[0], Convert.ToInt32(next[1]));
                }

                db.InvoiceHeaders.InsertOnSubmit(header);
                db.SubmitChanges();
            }, 60);
        }
    }
}
