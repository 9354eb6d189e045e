/*
 * Creates the customer-group tables when they are missing and keeps memberships in step when a
 * customer number changes. Ensure and Renumber each hand one SQL batch to Run. Run executes it on
 * one connection inside a transaction: the caller's ambient one, or a local one it commits itself.
 */
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia
{
    /// <summary>
    /// The customer-group tables' schema, created on first use.
    /// Idempotent and race-safe; failures propagate to the caller.
    /// </summary>
    public static class CustomerGroupSchema
    {
        /// <summary>
        /// A customer number is the member table's primary key, so a customer belongs to at most
        /// one group. Group names are unique, and deleting a group removes its members through the
        /// cascade.
        /// </summary>
        const string Sql = @"
IF OBJECT_ID(N'dbo.CustomerGroup', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.CustomerGroup (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CustomerGroup PRIMARY KEY,
        GroupName nvarchar(100) NOT NULL,
        MainCustomerNumber nvarchar(20) NULL,
        EmailTo nvarchar(1000) NULL,
        EmailCc nvarchar(1000) NULL,
        Message nvarchar(max) NULL,
        LastSentDate datetime NULL,
        LastSentBy nvarchar(50) NULL,
        CreatedDate datetime NOT NULL CONSTRAINT DF_CustomerGroup_CreatedDate DEFAULT (GETDATE()));
    CREATE UNIQUE INDEX UX_CustomerGroup_Name ON dbo.CustomerGroup (GroupName);
END;
IF OBJECT_ID(N'dbo.CustomerGroupMember', N'U') IS NULL
    CREATE TABLE dbo.CustomerGroupMember (
        CustomerNumber nvarchar(20) NOT NULL CONSTRAINT PK_CustomerGroupMember PRIMARY KEY,
        GroupId int NOT NULL CONSTRAINT FK_CustomerGroupMember_Group REFERENCES dbo.CustomerGroup (Id) ON DELETE CASCADE);";

        // Customer number rename: the membership row follows its account, unless the new
        // number already belongs to a group, and a group's main customer follows the renumbered one.
        const string RenumberSql = @"
IF OBJECT_ID(N'dbo.CustomerGroupMember', N'U') IS NOT NULL
BEGIN
    UPDATE dbo.CustomerGroupMember SET CustomerNumber = @new
    WHERE CustomerNumber = @old AND NOT EXISTS (SELECT 1 FROM dbo.CustomerGroupMember x WHERE x.CustomerNumber = @new);
    DELETE dbo.CustomerGroupMember WHERE CustomerNumber = @old;
    UPDATE g SET MainCustomerNumber = (SELECT m.CustomerNumber FROM dbo.CustomerGroupMember m WHERE m.GroupId = g.Id AND m.CustomerNumber = @new)
    FROM dbo.CustomerGroup g WHERE g.MainCustomerNumber = @old;
END;";

        public static void Ensure(string connectionString = null)
        {
            // The exclusive application lock belongs to the transaction Run provides and is held
            // until it ends. Concurrent callers therefore run the existence checks one at a time,
            // and later ones find the tables already there. A waiter waits up to 30 seconds for
            // the lock.
            Run(connectionString,
                @"DECLARE @lockResult int;
EXEC @lockResult = sp_getapplock @Resource = N'Melvinix.CustomerGroupSchema', @LockMode = N'Exclusive', @LockOwner = N'Transaction', @LockTimeout = 30000;
IF @lockResult < 0
BEGIN
    RAISERROR(N'Could not acquire the customer-group schema lock.', 16, 1);
    RETURN;
END;
IF OBJECT_ID(N'dbo.CustomerGroup', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.CustomerGroup (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_CustomerGroup PRIMARY KEY,
        GroupName nvarchar(100) NOT NULL,
        MainCustomerNumber nvarchar(20) NULL,
        EmailTo nvarchar(1000) NULL,
        EmailCc nvarchar(1000) NULL,
        Message nvarchar(max) NULL,
        LastSentDate datetime NULL,
        LastSentBy nvarchar(50) NULL,
        CreatedDate datetime NOT NULL CONSTRAINT DF_CustomerGroup_CreatedDate DEFAULT (GETDATE()));
    CREATE UNIQUE INDEX UX_CustomerGroup_Name ON dbo.CustomerGroup (GroupName);
END;
IF OBJECT_ID(N'dbo.CustomerGroupMember', N'U') IS NULL
    CREATE TABLE dbo.CustomerGroupMember (
        CustomerNumber nvarchar(20) NOT NULL CONSTRAINT PK_CustomerGroupMember PRIMARY KEY,
        GroupId int NOT NULL CONSTRAINT FK_CustomerGroupMember_Group REFERENCES dbo.CustomerGroup (Id) ON DELETE CASCADE);");
        }

        public static void Renumber(string oldNumber, string newNumber, string connectionString = null)
        {
            // Both numbers are trimmed, and blank input or a change only in letter case does
            // nothing.
            string oldNo = (oldNumber ?? "").Trim();
            string newNo = (newNumber ?? "").Trim();
            if (oldNo.Length == 0 || newNo.Length == 0 || string.Equals(oldNo, newNo, System.StringComparison.OrdinalIgnoreCase))
                return;
            // Example: customer A is in group 1 and is its main customer. Renumbering A to B moves
            // the row to B and sets the main customer to B. If B already belongs to group 2, A's
            // row is deleted instead and group 1's main becomes NULL, since B is not a member of
            // group 1.
            Run(connectionString, RenumberSql,
                new SqlParameter("@old", oldNo), new SqlParameter("@new", newNo));
        }

        static void Run(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection c = new SqlConnection(connectionString ?? DbConfig.MainConnectionString))
            {
                c.Open();
                // inside an ambient transaction the connection takes part in it; otherwise a local one is used
                using (SqlTransaction tx = Transaction.Current == null ? c.BeginTransaction() : null)
                using (SqlCommand cmd = new SqlCommand(sql, c, tx))
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                    // A local transaction is committed only after the batch succeeds; if the batch
                    // throws, disposing tx rolls it back. An ambient transaction is left for its
                    // owner to complete.
                    if (tx != null) tx.Commit();
                }
            }
        }
    }
}
