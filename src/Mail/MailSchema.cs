/*
 * Creates, in one SQL batch, whichever mail tables are missing: accounts, messages, attachments,
 * per-user folders, settings, and the POP3 UIDLs already seen for each account. Each object is
 * created only when OBJECT_ID or COL_LENGTH finds it absent, so running Ensure again on an
 * up-to-date database changes nothing. Ensure opens its own connection, takes an exclusive
 * application lock inside a transaction, runs the batch and then commits. The lock is released
 * when that transaction ends.
 */
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia.Mail
{
    /// <summary>
    /// Creates the tables mail storage uses: called by whatever first uses the feature, only
    /// creates what is missing, and takes an application lock so running it twice at the same
    /// time cannot try to create the same table twice. No .SQL file to run - upgrading is just
    /// running this.
    /// </summary>
    public static class MailSchema
    {
        /// <summary>
        /// Attachment rows are deleted along with their message through the ON DELETE CASCADE key,
        /// but whatever their DocID refers to lies outside these tables. The two ALTER statements
        /// add ContentId and IsInline only to an attachment table that lacks them. On a table the
        /// batch has just created, COL_LENGTH finds both columns and skips the statements, so the
        /// reused default constraint name never clashes. Folder and seen-UIDL rows are keyed on all
        /// of their identifying columns, so a duplicate fails as a key violation.
        /// </summary>
        const string Sql = @"
IF OBJECT_ID(N'dbo.MailAccount', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailAccount (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_MailAccount PRIMARY KEY,
        UserName nvarchar(50) NOT NULL,
        EmailAddress nvarchar(255) NOT NULL,
        Protocol nvarchar(10) NOT NULL CONSTRAINT DF_MailAccount_Protocol DEFAULT (N'POP3'),
        Server nvarchar(255) NOT NULL,
        Port int NOT NULL,
        UseSsl bit NOT NULL CONSTRAINT DF_MailAccount_UseSsl DEFAULT (1),
        LoginName nvarchar(255) NOT NULL,
        Password nvarchar(max) NULL,
        Enabled bit NOT NULL CONSTRAINT DF_MailAccount_Enabled DEFAULT (1),
        FetchFrom datetime NULL,
        LastFetch datetime NULL,
        LastError nvarchar(max) NULL,
        CreatedDate datetime NOT NULL CONSTRAINT DF_MailAccount_CreatedDate DEFAULT (GETDATE()));
    CREATE UNIQUE INDEX UX_MailAccount_User_Email ON dbo.MailAccount (UserName, EmailAddress);
END;
IF OBJECT_ID(N'dbo.MailMessage', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailMessage (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_MailMessage PRIMARY KEY,
        Direction nvarchar(3) NOT NULL,
        MailAccountId int NULL,
        UserName nvarchar(50) NULL,
        Uidl nvarchar(255) NULL,
        MessageId nvarchar(500) NULL,
        InReplyTo nvarchar(500) NULL,
        [References] nvarchar(max) NULL,
        FromAddress nvarchar(255) NULL,
        FromName nvarchar(255) NULL,
        ToAddress nvarchar(max) NULL,
        CcAddress nvarchar(max) NULL,
        Subject nvarchar(1000) NULL,
        MailDate datetime NOT NULL,
        LoggedDate datetime NOT NULL CONSTRAINT DF_MailMessage_LoggedDate DEFAULT (GETDATE()),
        BodyText nvarchar(max) NULL,
        BodyHtml nvarchar(max) NULL,
        HasAttachments bit NOT NULL CONSTRAINT DF_MailMessage_HasAttachments DEFAULT (0),
        LinkType nchar(1) NULL,
        AccountNumber nvarchar(20) NULL,
        MatchMethod nvarchar(20) NULL,
        LinkedBy nvarchar(50) NULL,
        IsRead bit NOT NULL CONSTRAINT DF_MailMessage_IsRead DEFAULT (0),
        ReadBy nvarchar(50) NULL,
        ReadDate datetime NULL,
        Source nvarchar(50) NULL,
        CommTempKey nvarchar(50) NULL,
        CONSTRAINT CK_MailMessage_Direction CHECK (Direction IN (N'In', N'Out')),
        CONSTRAINT CK_MailMessage_LinkType CHECK (LinkType IS NULL OR LinkType IN (N'C', N'S')));
    CREATE INDEX IX_MailMessage_Account ON dbo.MailMessage (LinkType, AccountNumber, MailDate);
    CREATE INDEX IX_MailMessage_User ON dbo.MailMessage (UserName, Direction, MailDate);
    CREATE INDEX IX_MailMessage_MessageId ON dbo.MailMessage (MessageId);
END;
IF OBJECT_ID(N'dbo.MailMessageAttachment', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailMessageAttachment (
        Id int IDENTITY(1,1) NOT NULL CONSTRAINT PK_MailMessageAttachment PRIMARY KEY,
        MailId int NOT NULL CONSTRAINT FK_MailMessageAttachment_Mail REFERENCES dbo.MailMessage (Id) ON DELETE CASCADE,
        DocID uniqueidentifier NOT NULL,
        FileName nvarchar(255) NOT NULL,
        ContentType nvarchar(100) NULL,
        FileSize int NOT NULL,
        ContentId nvarchar(255) NULL,
        IsInline bit NOT NULL CONSTRAINT DF_MailMessageAttachment_IsInline DEFAULT (0));
    CREATE INDEX IX_MailMessageAttachment_Mail ON dbo.MailMessageAttachment (MailId);
END;
-- Added after the first release: the pictures inside a mail's text (signatures, logos), shown in the preview.
IF COL_LENGTH(N'dbo.MailMessageAttachment', N'ContentId') IS NULL
    ALTER TABLE dbo.MailMessageAttachment ADD ContentId nvarchar(255) NULL;
IF COL_LENGTH(N'dbo.MailMessageAttachment', N'IsInline') IS NULL
    ALTER TABLE dbo.MailMessageAttachment ADD IsInline bit NOT NULL CONSTRAINT DF_MailMessageAttachment_IsInline DEFAULT (0);
-- A user's own folders under the Inbox, one per customer or supplier (LinkType keeps C101234 and S101234 apart).
IF OBJECT_ID(N'dbo.MailUserFolder', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailUserFolder (
        UserName nvarchar(50) NOT NULL,
        LinkType nchar(1) NOT NULL,
        AccountNumber nvarchar(20) NOT NULL,
        CreatedDate datetime NOT NULL CONSTRAINT DF_MailUserFolder_CreatedDate DEFAULT (GETDATE()),
        CONSTRAINT PK_MailUserFolder PRIMARY KEY (UserName, LinkType, AccountNumber),
        CONSTRAINT CK_MailUserFolder_LinkType CHECK (LinkType IN (N'C', N'S')));
END;
IF OBJECT_ID(N'dbo.MailSetting', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailSetting (
        Name nvarchar(50) NOT NULL CONSTRAINT PK_MailSetting PRIMARY KEY,
        Value nvarchar(500) NULL);
END;
IF OBJECT_ID(N'dbo.MailSeenUidl', N'U') IS NULL
BEGIN
    CREATE TABLE dbo.MailSeenUidl (
        MailAccountId int NOT NULL,
        Uidl nvarchar(255) NOT NULL,
        Stored bit NOT NULL,
        SeenDate datetime NOT NULL CONSTRAINT DF_MailSeenUidl_SeenDate DEFAULT (GETDATE()),
        CONSTRAINT PK_MailSeenUidl PRIMARY KEY (MailAccountId, Uidl));
END;";

        /// <summary>
        /// A null argument means DbConfig.MainConnectionString is used instead.
        /// </summary>
        public static void Ensure(string connectionString = null)
        {
            using (var conn = new SqlConnection(connectionString ?? DbConfig.MainConnectionString))
            {
                conn.Open();

                // Joins whatever transaction the caller is in, otherwise wraps the work in one
                // of its own - the app lock is taken inside it either way.
                var ownTransaction = Transaction.Current == null ? conn.BeginTransaction() : null;
                try
                {
                    // A second caller waits here, for up to 30000 milliseconds, until the first
                    // holder's transaction ends. While the lock is held, the checks and creates of
                    // two runs do not interleave.
                    using (var cmd = new SqlCommand("DECLARE @r int; EXEC @r = sp_getapplock @Resource = N'Melvinix.MailSchema', @LockMode = N'Exclusive', @LockOwner = N'Transaction', @LockTimeout = 30000; IF @r < 0 RAISERROR(N'Could not obtain the mail schema lock (status %d).', 16, 1, @r);", conn, ownTransaction))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // The batch runs only after the lock call, so its existence checks see
                    // whatever an earlier holder of the lock committed.
                    using (var cmd = new SqlCommand(Sql, conn, ownTransaction))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // Committing a local transaction also releases the lock. With an ambient
                    // transaction nothing is committed here, and the lock stays until the caller's
                    // transaction completes. Tables created here are rolled back too if the
                    // caller's work fails.
                    if (ownTransaction != null) ownTransaction.Commit();
                }
                catch
                {
                    // When the transaction is local, a failure rolls back the partly run batch,
                    // which undoes any table it created and frees the lock. The original exception
                    // is then rethrown unchanged. With an ambient transaction nothing is rolled
                    // back here, and the exception passes to the caller.
                    if (ownTransaction != null) ownTransaction.Rollback();
                    throw;
                }
            }
        }
    }
}
