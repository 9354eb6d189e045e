/*
 * Wraps a unit of work in a TransactionScope tied to a MelvinixDataContext's connection. It commits
 * only if the work ran without error and stayed on that one connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia
{
    public static class SharedTransaction
    {
        // Runs work inside a transaction on the context's own connection.
        // work is handed that SqlConnection so helpers can take part in the
        // same transaction.
        //
        // If a second connection joins, the transaction is promoted to a
        // distributed one; the DistributedIdentifier check turns that into
        // a reported failure instead of a save.
        public static void Run(MelvinixDataContext db, Action<SqlConnection> work, int timeoutSeconds = 120)
        {
            var txOptions = new TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted,
                Timeout = TimeSpan.FromSeconds(timeoutSeconds)
            };

            // Recorded before the scope, so the finally block can tell a connection opened here
            // from one the caller already had open.
            bool connectionOpenedHere = db.Connection.State != ConnectionState.Open;

            // TransactionScopeOption.Required joins an ambient transaction if one is already open,
            // so a nested Run commits only when the outermost scope does.
            try
            {
                using (var tx = new TransactionScope(TransactionScopeOption.Required, txOptions))
                {
                    if (connectionOpenedHere)
                    {
                        // Opening inside the scope enlists the connection in the ambient transaction;
                        // an already open connection has to be enlisted explicitly below.
                        db.Connection.Open();
                    }
                    else
                    {
                        db.Connection.EnlistTransaction(Transaction.Current);
                    }

                    // An exception from work skips tx.Complete, so disposing the scope rolls
                    // everything back.
                    work((SqlConnection)db.Connection);

                    if (Transaction.Current.TransactionInformation.DistributedIdentifier != Guid.Empty)
                    {
                        throw new InvalidOperationException(
                            "A second database connection joined the transaction, so nothing was saved.");
                    }

                    tx.Complete();
                }
            }
            finally
            {
                // Only a connection opened here is closed again, and only once the scope is
                // disposed: Mono's client fails a scope whose connection closed before its end.
                if (connectionOpenedHere)
                {
                    db.Connection.Close();
                }
            }
        }
    }
}
