/*
 * Upgrades a company database's accounting schema in place by running a fixed, ordered list of
 * T-SQL batches inside one transaction and then appending a row to a version table. EnsureSchema
 * reads the highest recorded version, and only when it is below CurrentVersion does it open a
 * transaction and call Apply. Apply goes through AllBatches, running each batch as a separate
 * command, and then inserts the new version number. The base batches drop empty old-layout tables,
 * make optional AccAccount columns nullable, create missing tables and columns, and seed config,
 * account types, report categories, accounts and journals, in that order. Every batch reruns on
 * every upgrade, so each one checks what already exists and does nothing where its work is
 * present. Any failing batch aborts the whole run and nothing is committed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Installs the MelvinixAccN accounting tables on a company database.
    ///
    /// EnsureSchema is idempotent: it checks the recorded schema version and, when the database is
    /// behind CurrentVersion, adds whatever is missing.
    /// </summary>
    public static class AccSchemaInstaller
    {
        /// <summary>Bump this whenever a batch is added.</summary>
        public const int CurrentVersion = 6;

        /// <summary>
        /// Created only when absent, and yielded last by AllBatches so the table exists by the time
        /// Apply inserts the version row. Each successful upgrade adds a new row rather than
        /// updating one, and InstalledOn comes from its default because Apply supplies only
        /// Version. InstalledVersion reads MAX(Version), so the newest row wins.
        /// </summary>
        private const string VersionTable = @"
IF OBJECT_ID('dbo.AccSchemaVersion') IS NULL
CREATE TABLE dbo.AccSchemaVersion (
    Version     INT      NOT NULL,
    InstalledOn DATETIME NOT NULL CONSTRAINT DF_AccSchemaVersion_On DEFAULT (GETDATE()));";

        // Applied in order, each in its own batch, inside one transaction.
        internal static readonly string[] InterBranchCostBatches = new[]
        {
            // The config setting that names the account for the cost of inter-branch sales.
            @"
IF COL_LENGTH('dbo.AccConfig', 'InterBranchCost') IS NULL
    ALTER TABLE dbo.AccConfig ADD InterBranchCost NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_InterBranchCost DEFAULT ('');",

            // Seeds 2050/000 when it is missing and points an unset InterBranchCost at it.
            @"
INSERT dbo.AccAccount (account_number, name, ledger_type, account_type_id, sub_type_id, parent_account, report_category_id, active,
                       flags, report_category, account_type, sub_type)
SELECT '2050/000', 'Cost of Inter-branch Sales', '', 2, 0, '', c.id, 1, '', c.name, t.name, 'LEDGER'
FROM dbo.AccReportCategories c CROSS JOIN dbo.AccAccountType t
WHERE c.id = 2 AND t.id = 2 AND NOT EXISTS (SELECT 1 FROM dbo.AccAccount x WHERE x.account_number = '2050/000');

UPDATE dbo.AccConfig SET InterBranchCost = '2050/000' WHERE InterBranchCost = '';"
        };

        // Applied in order, each in its own batch, inside one transaction.
        internal static readonly string[] GiftCardExpiredBatches = new[]
        {
            // The config setting that names the account for expired gift cards.
            @"
IF COL_LENGTH('dbo.AccConfig', 'GiftCardExpired') IS NULL
    ALTER TABLE dbo.AccConfig ADD GiftCardExpired NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_GiftCardExpired DEFAULT ('');",

            // Seeds 2760/000 under an income category, preferring 'Other Income', and points an unset
            // GiftCardExpired at it once it exists.
            @"
INSERT dbo.AccAccount (account_number, name, ledger_type, account_type_id, sub_type_id, parent_account, report_category_id, active,
                       flags, report_category, account_type, sub_type)
SELECT TOP 1 '2760/000', 'Gift Cards Expired', '', 1, 0, '', c.id, 1, '', c.name, t.name, 'LEDGER'
FROM dbo.AccReportCategories c CROSS JOIN dbo.AccAccountType t
WHERE c.financial_category = 'INC' AND t.id = 1 AND NOT EXISTS (SELECT 1 FROM dbo.AccAccount x WHERE x.account_number = '2760/000')
ORDER BY CASE WHEN c.name = 'Other Income' THEN 0 ELSE 1 END, c.id;

UPDATE dbo.AccConfig SET GiftCardExpired = '2760/000'
WHERE GiftCardExpired = '' AND EXISTS (SELECT 1 FROM dbo.AccAccount WHERE account_number = '2760/000');"
        };


        // Bring the database to CurrentVersion, applying any batches it is missing.
        // Returns a description of what was installed, or null when nothing had to be done.
        public static string EnsureSchema()
        {
            // The same connection serves both the version check and the upgrade. The using block
            // disposes it whether the method returns early, finishes the upgrade or throws.
            using (SqlConnection conn = AccSql.Open())
            {
                // Uses the overload without a transaction, since none is open yet. A missing
                // version table and an empty one both read as 0, so a fresh database counts as
                // version 0.
                int installed = InstalledVersion(conn);
                // Null is the signal that nothing was done. Example: with a recorded version of 6
                // and CurrentVersion 6, no batch runs. A database recorded at a higher version
                // than CurrentVersion is also left untouched.
                if (installed >= CurrentVersion) return null;

                // One transaction covers every batch and the version insert. If Apply throws,
                // Commit is skipped, and disposing the uncommitted transaction rolls it back. The
                // RAISERROR in the first base batch is one such case, since severity 16 surfaces
                // as a SqlException. SQL Server's DDL is transactional, so the rollback leaves
                // neither half-created tables nor a version row.
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    // Apply runs every batch, not only the ones newer than installed; the
                    // installed version only decides whether to run at all.
                    Apply(conn, tx);
                    // Committing only after Apply returns makes the schema changes and the version
                    // row visible together, so the next call reads CurrentVersion and returns
                    // null.
                    tx.Commit();
                }
                // installed still holds the version read before the upgrade, so a fresh database
                // reports that it was brought from version 0 to 6.
                return $"The MelvinixAccN accounting tables were brought from version {installed} to {CurrentVersion}.";
            }
        }


        // Each batch runs as its own command so nothing depends on GO, then the version is recorded.
        internal static void Apply(SqlConnection conn, SqlTransaction tx)
        {
            // AllBatches is enumerated lazily here, in its fixed order, and later batches depend
            // on earlier ones. The account seed joins the AccReportCategories and AccAccountType
            // rows seeded just before it. The journal seed looks up account numbers such as
            // 8200/000 and 9500/000 in AccAccount. Variables declared in a batch, such as @Sql or
            // @T, live only for that one command.
            foreach (string sql in AllBatches())
            {
                // Passing tx is required: SqlClient refuses to run a command on a connection with
                // a pending local transaction unless the command is enlisted in that transaction.
                using (SqlCommand cmd = new SqlCommand(sql, conn, tx))
                {
                    // Each batch may run for up to 600 seconds, twenty times SqlCommand's
                    // 30-second default, before a timeout throws and aborts the whole upgrade.
                    cmd.CommandTimeout = 600;
                    // Any SQL error of severity 11 or higher throws here and ends the loop before
                    // the version row is written. That includes the RAISERROR for an AccAccount
                    // that has the old layout and still holds accounts.
                    cmd.ExecuteNonQuery();
                }
            }
            // Runs only after every batch has succeeded, so a recorded version always means a
            // complete run. The table it writes to was created by the VersionTable batch, which
            // AllBatches yields last.
            using (SqlCommand cmd = new SqlCommand(
                "INSERT dbo.AccSchemaVersion (Version) VALUES (@Version);", conn, tx))
            {
                // Records CurrentVersion, not the version after installed, so a database at
                // version 2 jumps straight to 6 with a single row.
                cmd.Parameters.AddWithValue("@Version", CurrentVersion);
                // If this insert fails, the exception leaves EnsureSchema before Commit, and all
                // the batches already run are rolled back with it.
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Runs the same query as the public overload but enlists the command in tx. This is for
        /// callers that read the version while a transaction is open on conn, where an unenlisted
        /// command would be refused. It returns 0 when the table is absent or empty.
        /// </summary>
        internal static int InstalledVersion(SqlConnection conn, SqlTransaction tx)
        {
            // Both branches return exactly one integer row, so ExecuteScalar never yields null and
            // the conversion always has a value. A missing table gives 0, an empty table gives
            // ISNULL(NULL, 0) = 0, and rows holding 5 and 6 give 6.
            using (SqlCommand cmd = new SqlCommand(
                "IF OBJECT_ID('dbo.AccSchemaVersion') IS NULL SELECT 0; " +
                "ELSE SELECT ISNULL(MAX(Version), 0) FROM dbo.AccSchemaVersion;", conn, tx))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }


        /// <summary>
        /// Reads the highest recorded version on a connection with no open transaction;
        /// EnsureSchema calls it before it begins any upgrade.
        /// </summary>
        public static int InstalledVersion(SqlConnection conn)
        {
            // No transaction is attached here, so this command is refused while conn has an
            // uncommitted local transaction; the overload taking tx covers that case.
            using (SqlCommand cmd = new SqlCommand(
                "IF OBJECT_ID('dbo.AccSchemaVersion') IS NULL SELECT 0; " +
                "ELSE SELECT ISNULL(MAX(Version), 0) FROM dbo.AccSchemaVersion;", conn))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        // PostingEngineBatches and BankReconBatches come from AccSchemaScripts.
        internal static IEnumerable<string> AllBatches()
        {
            // Order matters here. BaseBatches first build and seed the tables, then come
            // AccSchemaScripts' PostingEngineBatches and BankReconBatches, then
            // InterBranchCostBatches and GiftCardExpiredBatches, and VersionTable comes last. The
            // last two rely on AccConfig, account types 1 and 2, and report category 2 from the
            // base seeds. Of the categories the base batches seed, only Revenue (id 1) is INC, so
            // without an 'Other Income' row GiftCardExpiredBatches puts 2760/000 under Revenue. New
            // batches belong before VersionTable and must tolerate rerunning.
            return BaseBatches
                .Concat(AccSchemaScripts.PostingEngineBatches)
                .Concat(AccSchemaScripts.BankReconBatches)
                .Concat(InterBranchCostBatches)
                .Concat(GiftCardExpiredBatches)
                .Concat(new[] { VersionTable });
        }


        // The schema is a list of idempotent steps and a database records the last version it
        // applied. A step that does not apply to a given database simply finds nothing to do.
        internal static readonly string[] BaseBatches =
        {
            // Drops an empty AccAccount, AccReportCategories or AccBankAccounts that has an old layout
            // and nothing referencing it, so the CREATE further down rebuilds it. An AccAccount in the
            // old layout that still holds accounts raises an error instead.
            @"
IF OBJECT_ID('dbo.AccAccount') IS NOT NULL
IF NOT EXISTS (SELECT 1 FROM dbo.AccAccount)
   AND (COL_LENGTH('dbo.AccAccount', 'account_number') IS NULL OR COL_LENGTH('dbo.AccAccount', 'name') IS NULL OR COL_LENGTH('dbo.AccAccount', 'report_category') IS NULL
        OR ISNULL((SELECT TYPE_NAME(system_type_id) FROM sys.columns WHERE object_id = OBJECT_ID('dbo.AccAccount') AND name = 'active'), '') <> 'bit')
   AND NOT EXISTS (SELECT 1 FROM sys.foreign_keys WHERE referenced_object_id = OBJECT_ID('dbo.AccAccount'))
    DROP TABLE dbo.AccAccount;
IF OBJECT_ID('dbo.AccAccount') IS NOT NULL AND (COL_LENGTH('dbo.AccAccount', 'account_number') IS NULL OR COL_LENGTH('dbo.AccAccount', 'name') IS NULL)
    RAISERROR ('AccAccount has the old Tormemex layout and holds accounts. Convert it to the MelvinixAccN layout by hand before MelvinixAccN can use this database.', 16, 1);

IF OBJECT_ID('dbo.AccReportCategories') IS NOT NULL AND COL_LENGTH('dbo.AccReportCategories', 'financial_category') IS NULL
IF NOT EXISTS (SELECT 1 FROM dbo.AccReportCategories)
   AND NOT EXISTS (SELECT 1 FROM sys.foreign_keys WHERE referenced_object_id = OBJECT_ID('dbo.AccReportCategories'))
    DROP TABLE dbo.AccReportCategories;
IF OBJECT_ID('dbo.AccBankAccounts') IS NOT NULL AND COL_LENGTH('dbo.AccBankAccounts', 'institution_account') IS NULL
IF NOT EXISTS (SELECT 1 FROM dbo.AccBankAccounts)
   AND NOT EXISTS (SELECT 1 FROM sys.foreign_keys WHERE referenced_object_id = OBJECT_ID('dbo.AccBankAccounts'))
    DROP TABLE dbo.AccBankAccounts;",

            // On an empty AccAccount whose active column is not a BIT, turns it into a nullable BIT that
            // defaults to 1. Then makes the optional columns nullable, so inserts that omit them succeed.
            @"
DECLARE @Sql NVARCHAR(MAX) = N'';
IF OBJECT_ID('dbo.AccAccount') IS NOT NULL
IF NOT EXISTS (SELECT 1 FROM dbo.AccAccount)
   AND EXISTS (SELECT 1 FROM sys.columns WHERE object_id = OBJECT_ID('dbo.AccAccount') AND name = 'active' AND system_type_id <> TYPE_ID('bit'))
BEGIN
    SELECT @Sql = N'ALTER TABLE dbo.AccAccount DROP CONSTRAINT ' + QUOTENAME(d.name) + N';'
    FROM sys.default_constraints d
    WHERE d.parent_object_id = OBJECT_ID('dbo.AccAccount') AND COL_NAME(d.parent_object_id, d.parent_column_id) = 'active';
    SET @Sql += N'ALTER TABLE dbo.AccAccount ALTER COLUMN active BIT NULL;
                  ALTER TABLE dbo.AccAccount ADD CONSTRAINT DF_AccAccount_active DEFAULT (1) FOR active;';
    EXEC sys.sp_executesql @Sql;
END

SET @Sql = N'';
SELECT @Sql += N'ALTER TABLE dbo.AccAccount ALTER COLUMN ' + QUOTENAME(c.name) COLLATE DATABASE_DEFAULT + N' '
             + TYPE_NAME(c.system_type_id) COLLATE DATABASE_DEFAULT
             + CASE WHEN c.system_type_id <> TYPE_ID('nvarchar') THEN N''
                    WHEN c.max_length = -1 THEN N'(MAX)'
                    ELSE N'(' + CAST(c.max_length / 2 AS NVARCHAR(10)) + N')' END + N' NULL;'
FROM sys.columns c
WHERE c.object_id = OBJECT_ID('dbo.AccAccount') AND c.is_nullable = 0
  AND c.name IN ('ledger_type', 'sub_type_id', 'owner', 'team', 'active', 'flags')
  AND c.system_type_id IN (TYPE_ID('nvarchar'), TYPE_ID('int'), TYPE_ID('bit'));
EXEC sys.sp_executesql @Sql;",

            // Creates every missing table and adds the columns older databases lack, before any
            // reference data is seeded.
            @"
IF OBJECT_ID('dbo.AccAccount') IS NULL
CREATE TABLE dbo.AccAccount (
    account_number     NVARCHAR(255) NOT NULL CONSTRAINT PK_AccAccount PRIMARY KEY,
    name               NVARCHAR(255) NOT NULL,
    ledger_type        NVARCHAR(1)   NULL,
    account_type_id    INT           NOT NULL,
    sub_type_id        INT           NULL,
    owner              NVARCHAR(255) NULL,
    team               NVARCHAR(255) NULL,
    parent_account     NVARCHAR(255) NOT NULL CONSTRAINT DF_AccAccount_parent DEFAULT (''),
    report_category_id INT           NOT NULL,
    active             BIT           NULL CONSTRAINT DF_AccAccount_active DEFAULT (1),
    flags              NVARCHAR(100) NULL,
    report_category    NVARCHAR(255) NULL,
    account_type       NVARCHAR(255) NULL,
    sub_type           NVARCHAR(255) NULL);

IF COL_LENGTH('dbo.AccAccount', 'report_category') IS NULL ALTER TABLE dbo.AccAccount ADD report_category NVARCHAR(255) NULL;
IF COL_LENGTH('dbo.AccAccount', 'account_type') IS NULL ALTER TABLE dbo.AccAccount ADD account_type NVARCHAR(255) NULL;
IF COL_LENGTH('dbo.AccAccount', 'sub_type') IS NULL ALTER TABLE dbo.AccAccount ADD sub_type NVARCHAR(255) NULL;

IF OBJECT_ID('dbo.AccAccountType') IS NULL
CREATE TABLE dbo.AccAccountType (
    id                 INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccAccountType PRIMARY KEY,
    name               NVARCHAR(255) NOT NULL,
    description        NVARCHAR(255) NOT NULL,
    financial_category NVARCHAR(3)   NOT NULL);

IF OBJECT_ID('dbo.AccReportCategories') IS NULL
CREATE TABLE dbo.AccReportCategories (
    id                 INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccReportCategories PRIMARY KEY,
    code               NVARCHAR(255) NOT NULL,
    name               NVARCHAR(255) NOT NULL,
    parent_id          INT           NOT NULL,
    financial_category NVARCHAR(3)   NOT NULL,
    allow_removal      BIT           NOT NULL,
    allow_reparenting  BIT           NOT NULL,
    allow_accounts     BIT           NOT NULL,
    position           INT           NOT NULL,
    level              INT           NULL);

IF OBJECT_ID('dbo.AccTaxTypes') IS NULL
CREATE TABLE dbo.AccTaxTypes (
    id                    INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccTaxTypes PRIMARY KEY,
    name                  NVARCHAR(255)  NOT NULL,
    amount                NUMERIC(15, 6) NULL,
    input_account_number  NVARCHAR(255)  NOT NULL,
    output_account_number NVARCHAR(255)  NULL);

IF OBJECT_ID('dbo.AccBankAccounts') IS NULL
CREATE TABLE dbo.AccBankAccounts (
    id                  INT IDENTITY(1, 1) NOT NULL,
    name                NVARCHAR(255) NOT NULL,
    category            NVARCHAR(255) NOT NULL,
    institution_name    NVARCHAR(255) NOT NULL,
    institution_account NVARCHAR(255) NOT NULL,
    branch_name         NVARCHAR(255) NOT NULL,
    branch_code         NVARCHAR(255) NOT NULL,
    description         NVARCHAR(255) NOT NULL,
    active              NVARCHAR(1)   NOT NULL,
    is_default          NVARCHAR(1)   NOT NULL,
    account_number      NVARCHAR(100) NOT NULL);

IF OBJECT_ID('dbo.AccBankStatement') IS NULL
CREATE TABLE dbo.AccBankStatement (
    ID                     INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccBankStatement PRIMARY KEY,
    BankAccount            NVARCHAR(50)  NOT NULL CONSTRAINT DF_AccBankStatement_BankAccount DEFAULT ('NA'),
    GLAccount              NVARCHAR(50)  NULL,
    TransactionID          NVARCHAR(50)  NOT NULL CONSTRAINT DF_AccBankStatement_TransactionID DEFAULT ('NA'),
    TransactionDate        DATETIME      NOT NULL,
    TransactionReference   NVARCHAR(MAX) NOT NULL,
    TransactionDescription NVARCHAR(MAX) NOT NULL,
    Debit                  FLOAT         NOT NULL,
    Credit                 FLOAT         NOT NULL,
    Balance                FLOAT         NOT NULL,
    Reconciled             BIT           NOT NULL CONSTRAINT DF_AccBankStatement_Reconciled DEFAULT (0),
    ReconReference         NVARCHAR(50)  NOT NULL,
    Mapped                 BIT           NOT NULL CONSTRAINT DF_AccBankStatement_Mapped DEFAULT (0),
    MappingID              INT           NOT NULL CONSTRAINT DF_AccBankStatement_MappingID DEFAULT (0));

IF OBJECT_ID('dbo.AccBSMappings') IS NULL
CREATE TABLE dbo.AccBSMappings (
    ID             INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccBSMappings PRIMARY KEY,
    Description    NVARCHAR(MAX) NOT NULL CONSTRAINT DF_AccBSMappings_Description DEFAULT ('NA'),
    CDG            NVARCHAR(1)   NOT NULL CONSTRAINT DF_AccBSMappings_CDG DEFAULT ('D'),
    EntityNumber   NVARCHAR(50)  NOT NULL CONSTRAINT DF_AccBSMappings_EntityNumber DEFAULT ('NA'),
    JournalsID     INT           NOT NULL CONSTRAINT DF_AccBSMappings_JournalsID DEFAULT (0),
    AccRecordsOnly BIT           NOT NULL CONSTRAINT DF_AccBSMappings_AccRecordsOnly DEFAULT (0),
    EnableAutoFind BIT           NOT NULL CONSTRAINT DF_AccBSMappings_EnableAutoFind DEFAULT (0),
    AutoFindString NVARCHAR(50)  NOT NULL CONSTRAINT DF_AccBSMappings_AutoFindString DEFAULT ('NA'));

IF OBJECT_ID('dbo.AccBSMappingLines') IS NULL
CREATE TABLE dbo.AccBSMappingLines (
    ID          INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccBSMappingLines PRIMARY KEY,
    MappingID   INT           NOT NULL CONSTRAINT DF_AccBSMappingLines_MappingID DEFAULT (0),
    Description NVARCHAR(MAX) NOT NULL CONSTRAINT DF_AccBSMappingLines_Description DEFAULT ('NA'));

IF OBJECT_ID('dbo.ACCJournals') IS NULL
CREATE TABLE dbo.ACCJournals (
    ID                 INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_ACCJournals PRIMARY KEY,
    JournalType        NVARCHAR(50) NOT NULL CONSTRAINT DF_ACCJournals_JournalType DEFAULT (N'Cust'),
    JournalDescription NVARCHAR(50) NOT NULL CONSTRAINT DF_ACCJournals_JournalDescription DEFAULT (N'Credit'),
    JournalCD          NVARCHAR(1)  NOT NULL CONSTRAINT DF_ACCJournals_JournalCD DEFAULT (N'C'),
    CanRemove          BIT          NOT NULL CONSTRAINT DF_ACCJournals_CanRemove DEFAULT (1));

IF OBJECT_ID('dbo.AccJournalAccounts') IS NULL
CREATE TABLE dbo.AccJournalAccounts (
    ID            INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccJournalAccounts PRIMARY KEY,
    JournalID     INT           NULL CONSTRAINT DF_AccJournalAccounts_JournalID DEFAULT (0),
    GLAccountName NVARCHAR(MAX) NOT NULL CONSTRAINT DF_AccJournalAccounts_GLAccountName DEFAULT ('NONE'),
    GLAccountNo   NVARCHAR(50)  NOT NULL CONSTRAINT DF_AccJournalAccounts_GLAccountNo DEFAULT ('0000/000'),
    CD            NVARCHAR(1)   NOT NULL CONSTRAINT DF_AccJournalAccounts_CD DEFAULT (N'C'));

IF OBJECT_ID('dbo.AccConfig') IS NULL
CREATE TABLE dbo.AccConfig (
    ID                    INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccConfig_1 PRIMARY KEY,
    InitialDateSet        BIT          NOT NULL CONSTRAINT DF_AccConfig_InitialDateSet DEFAULT (0),
    InitialDate           DATETIME     NOT NULL CONSTRAINT DF_AccConfig_InitialDate DEFAULT (GETDATE()),
    PostInterval          INT          NOT NULL CONSTRAINT DF_AccConfig_PostInterval DEFAULT (150000),
    AutoProcess           BIT          NOT NULL CONSTRAINT DF_AccConfig_AutoProcess DEFAULT (0),
    ProcessInterval       INT          NOT NULL CONSTRAINT DF_AccConfig_ProcessInterval DEFAULT (300000),
    EnableGiftCard        BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableGiftCard DEFAULT (0),
    GCControlAccount      NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_GCControlAccount DEFAULT (N'((0000/000))'),
    GCInventryType        NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_GCInventryType DEFAULT (N''),
    ConfigCompleted       BIT          NOT NULL CONSTRAINT DF_AccConfig_ConfigCompleted DEFAULT (0),
    EnableJournals        BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableJournals DEFAULT (1),
    CashBankAccount       NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_CashBankAccount DEFAULT ('CASH'),
    EnableBBF             BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableBBF DEFAULT (0),
    SuspenseAccount       NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_SuspenseAccount DEFAULT (N'((0000/000))'),
    EnableBBFVAT          BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableBBFVAT DEFAULT (0),
    BBFCompleted          BIT          NOT NULL CONSTRAINT DF_AccConfig_BBFCompleted DEFAULT (0),
    CreditEFTBankAccount  NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_CreditEFTBankAccount DEFAULT (N'((0000/000))'));

IF COL_LENGTH('dbo.AccConfig', 'EFTBankAccount') IS NULL
    ALTER TABLE dbo.AccConfig ADD EFTBankAccount NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_EFTBankAccount DEFAULT (N'((0000/000))');
IF COL_LENGTH('dbo.AccConfig', 'ServiceCostAccount') IS NULL
    ALTER TABLE dbo.AccConfig ADD ServiceCostAccount NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_ServiceCostAccount DEFAULT (N'((0000/000))');
IF COL_LENGTH('dbo.AccConfig', 'ServiceControlAccount') IS NULL
    ALTER TABLE dbo.AccConfig ADD ServiceControlAccount NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_ServiceControlAccount DEFAULT (N'((0000/000))');",

            // Creates the config row on a fresh database and points an empty or unset suspense account
            // at 9997/000.
            @"
IF NOT EXISTS (SELECT 1 FROM dbo.AccConfig)
    INSERT dbo.AccConfig (InitialDateSet, InitialDate, PostInterval, AutoProcess, ProcessInterval, EnableGiftCard, GCControlAccount, GCInventryType,
                          ConfigCompleted, EnableJournals, CashBankAccount, EnableBBF, SuspenseAccount, EnableBBFVAT, BBFCompleted, CreditEFTBankAccount)
    VALUES (0, GETDATE(), 150000, 0, 300000, 0, N'((0000/000))', N'', 0, 1, 'CASH', 0, N'9997/000', 0, 0, N'((0000/000))');
UPDATE dbo.AccConfig SET SuspenseAccount = N'9997/000' WHERE SuspenseAccount IN (N'', N'((0000/000))');",

            @"
IF NOT EXISTS (SELECT 1 FROM dbo.AccAccountType)
BEGIN
    SET IDENTITY_INSERT dbo.AccAccountType ON;
    INSERT dbo.AccAccountType (id, name, description, financial_category) VALUES
        (1, 'Income', 'Income', 'INC'), (2, 'Expense', 'Expense', 'EXP'), (3, 'Asset', 'Asset', 'AST'),
        (4, 'Equity', 'Equity', 'EQT'), (5, 'Liability', 'Liability', 'LIA');
    SET IDENTITY_INSERT dbo.AccAccountType OFF;
END

IF NOT EXISTS (SELECT 1 FROM dbo.AccReportCategories)
BEGIN
    SET IDENTITY_INSERT dbo.AccReportCategories ON;
    INSERT dbo.AccReportCategories (id, code, name, parent_id, financial_category, allow_removal, allow_reparenting, allow_accounts, position, level)
    SELECT id, CAST(id AS NVARCHAR(10)), name, 0, fc, 0, 1, 1, id, 1
    FROM (VALUES (1, 'Revenue', 'INC'), (2, 'Cost of Sales', 'EXP'), (5, 'Income Tax', 'EXP'), (11, 'Retained Earnings', 'EQT'),
                 (12, 'Other Expenses', 'EXP'), (14, 'Distribution Costs', 'EXP'), (15, 'Administrative Expenses', 'EXP'),
                 (16, 'Finance Costs', 'EXP'), (17, 'Property, Plant and Equipment', 'AST'), (18, 'Goodwill', 'AST'),
                 (19, 'Other Intangible Assets', 'AST'), (20, 'Investments in Associates', 'AST'), (22, 'Inventories', 'AST'),
                 (23, 'Trade Receivables', 'AST'), (24, 'Other Current Assets', 'AST'), (25, 'Cash and Cash Equivalents', 'AST'),
                 (26, 'Long-term Borrowings', 'LIA'), (29, 'Trade and Other Payables', 'LIA'), (32, 'Current Tax Payable', 'LIA'),
                 (34, 'Share Capital', 'EQT'), (35, 'Other Reserves', 'EQT'), (36, 'Minority Interest', 'EQT')) c (id, name, fc);
    SET IDENTITY_INSERT dbo.AccReportCategories OFF;
END",

            @"
INSERT dbo.AccAccount (account_number, name, ledger_type, account_type_id, sub_type_id, parent_account, report_category_id, active,
                       flags, report_category, account_type, sub_type)
SELECT a.number, a.name, '', a.type_id, 0, '', a.category_id, 1, '', c.name, t.name, a.sub_type
FROM (VALUES
    ('1000/000', 'Sales', 1, 1, 'LEDGER'), ('1010/000', 'Inter-branch Sales', 1, 1, 'LEDGER'),
    ('2000/000', 'Cost of Sales', 2, 2, 'LEDGER'), ('2010/000', 'Service Cost of Sale', 2, 2, 'LEDGER'),
    ('2020/000', 'Stock Adjustments', 2, 2, 'LEDGER'), ('2030/000', 'Stocktake Variance', 2, 2, 'LEDGER'),
    ('2040/000', 'Transport on Purchases', 2, 2, 'LEDGER'), ('2700/000', 'Discount Received for Cash', 2, 12, 'LEDGER'),
    ('2710/000', 'Settlement Discount Received (GRV)', 2, 12, 'LEDGER'), ('2750/000', 'Interest Received', 2, 12, 'LEDGER'),
    ('3150/000', 'Bad Debts', 2, 12, 'LEDGER'), ('3200/000', 'Bank Charges', 2, 12, 'LEDGER'),
    ('3550/000', 'Discount Allowed for Cash', 2, 12, 'LEDGER'), ('3560/000', 'Cash Over/Short', 2, 12, 'LEDGER'),
    ('3570/000', 'Rounding', 2, 12, 'LEDGER'), ('3580/000', 'Loyalty / MyBonus Redemptions', 2, 12, 'LEDGER'),
    ('3800/000', 'General Expenses', 2, 12, 'LEDGER'), ('3900/000', 'Interest Paid', 2, 16, 'LEDGER'),
    ('5200/000', 'Retained Income', 4, 11, 'LEDGER'), ('7500/000', 'Inventory Control Account', 3, 22, 'LEDGER'),
    ('8000/000', 'Customer Control Account', 3, 23, 'LEDGER'), ('8200/000', 'Sundry Customers', 3, 24, 'LEDGER'),
    ('8300/000', 'Current Account', 3, 25, 'BANK'), ('8301/000', 'Cash Control Account', 3, 25, 'BANK'),
    ('8302/000', 'Gift Card Control', 5, 29, 'LEDGER'), ('8310/000', 'Petty Cash', 3, 25, 'BANK'),
    ('9000/000', 'Supplier Control Account', 5, 29, 'LEDGER'), ('9200/000', 'Sundry Suppliers', 5, 29, 'LEDGER'),
    ('9300/000', 'Lay-by Deposits', 5, 29, 'LEDGER'), ('9500/000', 'VAT / Tax Control Account', 5, 32, 'TAX'),
    ('9990/000', 'Opening Balance / Suspense Account', 5, 29, 'LEDGER'), ('9997/000', 'Suspense Account', 5, 29, 'LEDGER')
    ) a (number, name, type_id, category_id, sub_type)
JOIN dbo.AccReportCategories c ON c.id = a.category_id
JOIN dbo.AccAccountType t ON t.id = a.type_id
WHERE NOT EXISTS (SELECT 1 FROM dbo.AccAccount x WHERE x.account_number = a.number);",

            @"
IF NOT EXISTS (SELECT 1 FROM dbo.ACCJournals)
BEGIN
    DECLARE @T TABLE (Seq INT, JournalType NVARCHAR(50), Description NVARCHAR(50), Account NVARCHAR(50), Vat BIT);
    INSERT @T VALUES
        (1, 'CLNT', 'Credit', '8200/000', 0), (2, 'CLNT', 'Credit Adjustment Inclusive', '8200/000', 1),
        (3, 'CLNT', 'Debit Adjustment Inclusive', '8200/000', 1), (4, 'CLNT', 'Bad Debt', '3150/000', 1),
        (5, 'CLNT', 'Discount', '3550/000', 1), (6, 'CLNT', 'Handling Fee', '1000/000', 1),
        (7, 'CLNT', 'Interest', '2750/000', 0), (8, 'CLNT', 'Interest Reversal', '2750/000', 0),
        (9, 'CLNT', 'Loan', '8200/000', 0), (10, 'CLNT', 'Loan Payment', '8200/000', 0),
        (11, 'CLNT', 'Storage Fee', '1000/000', 1), (12, 'CLNT', 'Payment Reversal', '8300/000', 0),
        (13, 'CLNT', 'Credit Adjustment Exclusive', '8200/000', 0), (14, 'CLNT', 'Debit Adjustment Exclusive', '8200/000', 0),
        (15, 'CLNT', 'VAT Debit', '9500/000', 0), (16, 'CLNT', 'VAT Credit', '9500/000', 0),
        (17, 'SPLR', 'Supplier Discount', '2700/000', 1), (18, 'SPLR', 'Supplier Credit', '9200/000', 1),
        (19, 'SPLR', 'Supplier Interest', '3900/000', 0), (20, 'SPLR', 'Debit Adjustment Inclusive', '9200/000', 1),
        (21, 'SPLR', 'Credit Adjustment Inclusive', '9200/000', 1), (22, 'SPLR', 'Over Payment', '9200/000', 0),
        (23, 'SPLR', 'Under Payment', '9200/000', 0), (24, 'SPLR', 'Handling Fee', '2000/000', 1),
        (25, 'SPLR', 'Credit Adjustment Exclusive', '9200/000', 0), (26, 'SPLR', 'Debit Adjustment Exclusive', '9200/000', 0),
        (27, 'SPLR', 'VAT Debit', '9500/000', 0), (28, 'SPLR', 'VAT Credit', '9500/000', 0),
        (29, 'SPLR', 'Rebate', '2700/000', 1);

    DECLARE @Seq INT = 1, @Id INT;
    WHILE @Seq <= 29
    BEGIN
        INSERT dbo.ACCJournals (JournalType, JournalDescription, JournalCD, CanRemove)
        SELECT JournalType, Description, 'C', 0 FROM @T WHERE Seq = @Seq;
        SET @Id = SCOPE_IDENTITY();
        INSERT dbo.AccJournalAccounts (JournalID, GLAccountName, GLAccountNo, CD)
        SELECT @Id, a.name, a.account_number, 'D' FROM @T t JOIN dbo.AccAccount a ON a.account_number = t.Account WHERE t.Seq = @Seq;
        INSERT dbo.AccJournalAccounts (JournalID, GLAccountName, GLAccountNo, CD)
        SELECT @Id, a.name, a.account_number, 'D' FROM @T t JOIN dbo.AccAccount a ON a.account_number = '9500/000'
        WHERE t.Seq = @Seq AND t.Vat = 1;
        SET @Seq += 1;
    END
END"
        };
    }
}
