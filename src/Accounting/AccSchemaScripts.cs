using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// SQL for the posting-engine schema.
    /// </summary>
    internal static class AccSchemaScripts
    {
        /// <summary>
        /// SQL for the posting-engine schema: periods, batches, ledger lines and the chart of accounts.
        /// </summary>
        internal static readonly string[] PostingEngineBatches = new[]
        {
@"---------------------------------------------------------------------------------------------------------------------
-- 1. Columns on existing tables
---------------------------------------------------------------------------------------------------------------------

IF COL_LENGTH('dbo.AccAccount', 'postable') IS NULL
    ALTER TABLE dbo.AccAccount ADD postable BIT NOT NULL CONSTRAINT DF_AccAccount_postable DEFAULT (1);
IF COL_LENGTH('dbo.AccAccount', 'control_type') IS NULL
    ALTER TABLE dbo.AccAccount ADD control_type NVARCHAR(20) NULL
        CONSTRAINT CK_AccAccount_control_type CHECK (control_type IN ('DEBTORS', 'CREDITORS', 'VAT', 'INVENTORY', 'BANK'));

IF NOT EXISTS (SELECT 1 FROM sys.key_constraints WHERE parent_object_id = OBJECT_ID('dbo.AccTaxTypes') AND type = 'PK')
    ALTER TABLE dbo.AccTaxTypes ADD CONSTRAINT PK_AccTaxTypes PRIMARY KEY CLUSTERED (id);
IF COL_LENGTH('dbo.AccTaxTypes', 'effective_from') IS NULL
    ALTER TABLE dbo.AccTaxTypes ADD effective_from DATE NULL, effective_to DATE NULL,
        vat_report_class NVARCHAR(20) NULL CONSTRAINT CK_AccTaxTypes_class CHECK (vat_report_class IN ('STANDARD', 'ZERO', 'EXEMPT'));

IF COL_LENGTH('dbo.AccConfig', 'DebtorsControl') IS NULL
    ALTER TABLE dbo.AccConfig ADD
        DebtorsControl         NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_DebtorsControl DEFAULT (''),
        CreditorsControl       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_CreditorsControl DEFAULT (''),
        VatControl             NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_VatControl DEFAULT (''),
        InventoryControl       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_InventoryControl DEFAULT (''),
        DefaultSales           NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_DefaultSales DEFAULT (''),
        DefaultCOS             NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_DefaultCOS DEFAULT (''),
        ServicesRendered       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_ServicesRendered DEFAULT (''),
        Rounding               NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_Rounding DEFAULT (''),
        StockAdjustment        NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_StockAdjustment DEFAULT (''),
        StockVariance          NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_StockVariance DEFAULT (''),
        TransportIn            NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_TransportIn DEFAULT (''),
        GrvDiscount            NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_GrvDiscount DEFAULT (''),
        CashOverShort          NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_CashOverShort DEFAULT (''),
        GiftCardLiability      NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_GiftCardLiability DEFAULT (''),
        LoyaltyAccount         NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_LoyaltyAccount DEFAULT (''),
        LayByDeposits          NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_LayByDeposits DEFAULT (''),
        InterBranchSales       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_InterBranchSales DEFAULT (''),
        RetainedEarnings       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_RetainedEarnings DEFAULT (''),
        OpeningBalanceSuspense NVARCHAR(255) NOT NULL CONSTRAINT DF_AccConfig_OpeningBalanceSuspense DEFAULT (''),
        CutoverDate            DATE NULL,
        VatPeriodMonths        TINYINT NOT NULL CONSTRAINT DF_AccConfig_VatPeriodMonths DEFAULT (2);",

@"---------------------------------------------------------------------------------------------------------------------
-- 2. New tables
---------------------------------------------------------------------------------------------------------------------

IF OBJECT_ID('dbo.AccFinYear') IS NULL
CREATE TABLE dbo.AccFinYear (
    Id        INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccFinYear PRIMARY KEY,
    Name      NVARCHAR(20)  NOT NULL CONSTRAINT UQ_AccFinYear_Name UNIQUE,
    StartDate DATE          NOT NULL,
    EndDate   DATE          NOT NULL,
    Status    NVARCHAR(10)  NOT NULL CONSTRAINT DF_AccFinYear_Status DEFAULT ('Open')
              CONSTRAINT CK_AccFinYear_Status CHECK (Status IN ('Open', 'Closed')),
    ClosedBy  NVARCHAR(100) NULL,
    ClosedOn  DATETIME      NULL,
    CONSTRAINT CK_AccFinYear_Dates CHECK (EndDate > StartDate));

IF OBJECT_ID('dbo.AccPeriod') IS NULL
CREATE TABLE dbo.AccPeriod (
    Id              INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccPeriod PRIMARY KEY,
    FinYearId       INT           NOT NULL CONSTRAINT FK_AccPeriod_FinYear REFERENCES dbo.AccFinYear (Id),
    PeriodNo        TINYINT       NOT NULL CONSTRAINT CK_AccPeriod_No CHECK (PeriodNo BETWEEN 1 AND 13),
    StartDate       DATE          NOT NULL,
    EndDate         DATE          NOT NULL,
    Status          NVARCHAR(10)  NOT NULL CONSTRAINT DF_AccPeriod_Status DEFAULT ('Open')
                    CONSTRAINT CK_AccPeriod_Status CHECK (Status IN ('Open', 'Locked', 'Closed')),
    StatusChangedBy NVARCHAR(100) NULL,
    StatusChangedOn DATETIME      NULL,
    CONSTRAINT UQ_AccPeriod_YearNo UNIQUE (FinYearId, PeriodNo),
    CONSTRAINT CK_AccPeriod_Dates CHECK (EndDate >= StartDate));

IF OBJECT_ID('dbo.AccPeriodLog') IS NULL
CREATE TABLE dbo.AccPeriodLog (
    Id        INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccPeriodLog PRIMARY KEY,
    PeriodId  INT           NOT NULL CONSTRAINT FK_AccPeriodLog_Period REFERENCES dbo.AccPeriod (Id),
    OldStatus NVARCHAR(10)  NOT NULL,
    NewStatus NVARCHAR(10)  NOT NULL,
    ChangedBy NVARCHAR(100) NOT NULL,
    ChangedOn DATETIME      NOT NULL CONSTRAINT DF_AccPeriodLog_On DEFAULT (GETDATE()),
    Reason    NVARCHAR(255) NULL);

-- One balanced posting. Its Id is the trace number shown in the GL screens.
IF OBJECT_ID('dbo.AccBatch') IS NULL
CREATE TABLE dbo.AccBatch (
    Id                INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccBatch PRIMARY KEY,
    BatchType         NVARCHAR(10)  NOT NULL,
    PeriodId          INT           NOT NULL CONSTRAINT FK_AccBatch_Period REFERENCES dbo.AccPeriod (Id),
    TxDate            DATE          NOT NULL,
    Reference         NVARCHAR(100) NOT NULL CONSTRAINT DF_AccBatch_Reference DEFAULT (''),
    Description       NVARCHAR(255) NOT NULL CONSTRAINT DF_AccBatch_Description DEFAULT (''),
    SourceTable       NVARCHAR(50)  NULL,
    SourceKey         NVARCHAR(100) NULL,
    ReversesBatchId   INT           NULL CONSTRAINT FK_AccBatch_Reverses REFERENCES dbo.AccBatch (Id),
    ReversedByBatchId INT           NULL CONSTRAINT FK_AccBatch_ReversedBy REFERENCES dbo.AccBatch (Id),
    CreatedBy         NVARCHAR(100) NOT NULL,
    CreatedOn         DATETIME      NOT NULL CONSTRAINT DF_AccBatch_CreatedOn DEFAULT (GETDATE()),
    BranchCode        NVARCHAR(40)  NULL);

-- Ledger lines. Insert-only: the trigger below refuses updates and deletes; corrections are reversal batches.
IF OBJECT_ID('dbo.AccEntry') IS NULL
CREATE TABLE dbo.AccEntry (
    Id            BIGINT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccEntry PRIMARY KEY,
    BatchId       INT            NOT NULL CONSTRAINT FK_AccEntry_Batch REFERENCES dbo.AccBatch (Id),
    LineNumber    SMALLINT       NOT NULL,
    AccountNumber NVARCHAR(255)  NOT NULL CONSTRAINT FK_AccEntry_Account REFERENCES dbo.AccAccount (account_number),
    Debit         DECIMAL(19, 2) NOT NULL CONSTRAINT DF_AccEntry_Debit DEFAULT (0),
    Credit        DECIMAL(19, 2) NOT NULL CONSTRAINT DF_AccEntry_Credit DEFAULT (0),
    EntityType    CHAR(1)        NULL CONSTRAINT CK_AccEntry_EntityType CHECK (EntityType IN ('C', 'S')),
    EntityCode    NVARCHAR(100)  NULL,
    TaxTypeId     INT            NULL CONSTRAINT FK_AccEntry_TaxType REFERENCES dbo.AccTaxTypes (id),
    TaxBase       DECIMAL(19, 2) NULL,
    Warehouse     NVARCHAR(100)  NULL,
    Description   NVARCHAR(255)  NULL,
    LineRef       NVARCHAR(100)  NULL,
    CONSTRAINT CK_AccEntry_OneSide CHECK ((Debit > 0 AND Credit = 0) OR (Credit > 0 AND Debit = 0)),
    CONSTRAINT CK_AccEntry_Entity CHECK ((EntityType IS NULL AND EntityCode IS NULL) OR (EntityType IS NOT NULL AND EntityCode IS NOT NULL)),
    CONSTRAINT UQ_AccEntry_BatchLine UNIQUE (BatchId, LineNumber));

-- Which Melvinix documents the new engine has posted. The old Posted flags mean ""sent to Tormemex"" and are not used.
IF OBJECT_ID('dbo.AccPostedDocument') IS NULL
CREATE TABLE dbo.AccPostedDocument (
    DocType  NVARCHAR(20)  NOT NULL,
    DocKey   NVARCHAR(100) NOT NULL,
    BatchId  INT           NOT NULL CONSTRAINT FK_AccPostedDocument_Batch REFERENCES dbo.AccBatch (Id),
    PostedOn DATETIME      NOT NULL CONSTRAINT DF_AccPostedDocument_On DEFAULT (GETDATE()),
    CONSTRAINT PK_AccPostedDocument PRIMARY KEY (DocType, DocKey));

IF OBJECT_ID('dbo.AccPostingError') IS NULL
CREATE TABLE dbo.AccPostingError (
    Id        INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccPostingError PRIMARY KEY,
    DocType   NVARCHAR(20)     NOT NULL,
    DocKey    NVARCHAR(100)    NOT NULL,
    RunId     UNIQUEIDENTIFIER NULL,
    Message   NVARCHAR(MAX)    NOT NULL,
    FirstSeen DATETIME         NOT NULL CONSTRAINT DF_AccPostingError_First DEFAULT (GETDATE()),
    LastSeen  DATETIME         NOT NULL CONSTRAINT DF_AccPostingError_Last DEFAULT (GETDATE()),
    Resolved  BIT              NOT NULL CONSTRAINT DF_AccPostingError_Resolved DEFAULT (0),
    CONSTRAINT UQ_AccPostingError_Doc UNIQUE (DocType, DocKey));

-- GL accounts per inventory group (and optionally per warehouse); empty columns fall back to AccConfig defaults.
IF OBJECT_ID('dbo.AccInventoryGroupAccount') IS NULL
CREATE TABLE dbo.AccInventoryGroupAccount (
    Id                 INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccInventoryGroupAccount PRIMARY KEY,
    InventoryGroup     NVARCHAR(100) NOT NULL,
    Warehouse          NVARCHAR(100) NOT NULL CONSTRAINT DF_AccInventoryGroupAccount_Warehouse DEFAULT (''), -- '' = any
    SalesAccount       NVARCHAR(255) NULL CONSTRAINT FK_AccIGA_Sales REFERENCES dbo.AccAccount (account_number),
    CostOfSalesAccount NVARCHAR(255) NULL CONSTRAINT FK_AccIGA_COS REFERENCES dbo.AccAccount (account_number),
    InventoryAccount   NVARCHAR(255) NULL CONSTRAINT FK_AccIGA_Inventory REFERENCES dbo.AccAccount (account_number),
    CONSTRAINT UQ_AccInventoryGroupAccount UNIQUE (InventoryGroup, Warehouse));

-- GL account per receipt tender (Payment.Cash, .Cheque, .CreditCard, .BankTransfer, .Voucher, .Loyalty).
IF OBJECT_ID('dbo.AccTenderAccount') IS NULL
CREATE TABLE dbo.AccTenderAccount (
    Tender        NVARCHAR(30)  NOT NULL,
    BranchCode    NVARCHAR(40)  NOT NULL CONSTRAINT DF_AccTenderAccount_Branch DEFAULT (''), -- '' = any branch
    AccountNumber NVARCHAR(255) NOT NULL CONSTRAINT FK_AccTenderAccount_Account REFERENCES dbo.AccAccount (account_number),
    CONSTRAINT PK_AccTenderAccount PRIMARY KEY (Tender, BranchCode));

-- Draft journals and cashbook batches (replaces the binary ACCStoredData blobs).
IF OBJECT_ID('dbo.AccDraft') IS NULL
CREATE TABLE dbo.AccDraft (
    Id          INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccDraft PRIMARY KEY,
    DraftType   NVARCHAR(20)  NOT NULL, -- JOURNAL, CBPAYMENT, CBRECEIPT
    Reference   NVARCHAR(100) NOT NULL CONSTRAINT DF_AccDraft_Reference DEFAULT (''),
    Description NVARCHAR(255) NOT NULL CONSTRAINT DF_AccDraft_Description DEFAULT (''),
    BankAccount NVARCHAR(255) NULL,
    CreatedBy   NVARCHAR(100) NOT NULL,
    CreatedOn   DATETIME      NOT NULL CONSTRAINT DF_AccDraft_CreatedOn DEFAULT (GETDATE()));

IF OBJECT_ID('dbo.AccDraftLine') IS NULL
CREATE TABLE dbo.AccDraftLine (
    Id            INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccDraftLine PRIMARY KEY,
    DraftId       INT            NOT NULL CONSTRAINT FK_AccDraftLine_Draft REFERENCES dbo.AccDraft (Id) ON DELETE CASCADE,
    LineNumber    SMALLINT       NOT NULL,
    TxDate        DATE           NULL,
    AccountNumber NVARCHAR(255)  NULL,
    EntityType    CHAR(1)        NULL,
    EntityCode    NVARCHAR(100)  NULL,
    Reference     NVARCHAR(100)  NULL,
    Description   NVARCHAR(255)  NULL,
    TaxTypeId     INT            NULL,
    Debit         DECIMAL(19, 2) NOT NULL CONSTRAINT DF_AccDraftLine_Debit DEFAULT (0),
    Credit        DECIMAL(19, 2) NOT NULL CONSTRAINT DF_AccDraftLine_Credit DEFAULT (0));",

@"---------------------------------------------------------------------------------------------------------------------
-- 3. Indexes
---------------------------------------------------------------------------------------------------------------------

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccPeriod_Dates')
    CREATE INDEX IX_AccPeriod_Dates ON dbo.AccPeriod (StartDate, EndDate) INCLUDE (Status, FinYearId);
IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccBatch_TxDate')
    CREATE INDEX IX_AccBatch_TxDate ON dbo.AccBatch (TxDate) INCLUDE (BatchType, PeriodId);
IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccBatch_Source')
    CREATE INDEX IX_AccBatch_Source ON dbo.AccBatch (SourceTable, SourceKey) WHERE SourceTable IS NOT NULL;
IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccEntry_Account')
    CREATE INDEX IX_AccEntry_Account ON dbo.AccEntry (AccountNumber, BatchId) INCLUDE (Debit, Credit);
IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccEntry_Entity')
    CREATE INDEX IX_AccEntry_Entity ON dbo.AccEntry (EntityType, EntityCode) INCLUDE (Debit, Credit, BatchId) WHERE EntityType IS NOT NULL;",

@"---------------------------------------------------------------------------------------------------------------------
-- 4. Keep the ledger insert-only
---------------------------------------------------------------------------------------------------------------------
IF OBJECT_ID('dbo.TR_AccEntry_NoChange') IS NULL
    EXEC ('CREATE TRIGGER dbo.TR_AccEntry_NoChange ON dbo.AccEntry INSTEAD OF UPDATE, DELETE AS
           BEGIN
               RAISERROR (''AccEntry rows cannot be changed or deleted. Post a reversal batch instead.'', 16, 1);
               IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
           END');",

@"-- A batch may only be marked as reversed (ReversedByBatchId); nothing else about it may change, and it is never deleted.
IF OBJECT_ID('dbo.TR_AccBatch_NoChange') IS NULL
    EXEC ('CREATE TRIGGER dbo.TR_AccBatch_NoChange ON dbo.AccBatch AFTER UPDATE, DELETE AS
           BEGIN
               IF NOT EXISTS (SELECT 1 FROM deleted) RETURN;
               IF NOT EXISTS (SELECT 1 FROM inserted)
                  OR UPDATE(BatchType) OR UPDATE(PeriodId) OR UPDATE(TxDate) OR UPDATE(Reference) OR UPDATE(Description)
                  OR UPDATE(SourceTable) OR UPDATE(SourceKey) OR UPDATE(ReversesBatchId) OR UPDATE(CreatedBy)
                  OR UPDATE(CreatedOn) OR UPDATE(BranchCode)
                  OR EXISTS (SELECT 1 FROM deleted d WHERE d.ReversedByBatchId IS NOT NULL)
               BEGIN
                   RAISERROR (''AccBatch rows cannot be changed or deleted, except to record their reversal once.'', 16, 1);
                   ROLLBACK TRANSACTION;
               END
           END');",

@"---------------------------------------------------------------------------------------------------------------------
-- 5. Lookup data
---------------------------------------------------------------------------------------------------------------------

IF NOT EXISTS (SELECT 1 FROM dbo.AccAccountType)
BEGIN
    SET IDENTITY_INSERT dbo.AccAccountType ON;
    INSERT dbo.AccAccountType (id, name, description, financial_category) VALUES
        (1, 'Income',    'Income',    'INC'),
        (2, 'Expense',   'Expense',   'EXP'),
        (3, 'Asset',     'Asset',     'AST'),
        (4, 'Equity',    'Equity',    'EQT'),
        (5, 'Liability', 'Liability', 'LIA');
    SET IDENTITY_INSERT dbo.AccAccountType OFF;
END

-- The report categories AccAccount already refers to, with the same ids and names.
IF NOT EXISTS (SELECT 1 FROM dbo.AccReportCategories)
BEGIN
    SET IDENTITY_INSERT dbo.AccReportCategories ON;
    INSERT dbo.AccReportCategories (id, code, name, parent_id, financial_category, allow_removal, allow_reparenting, allow_accounts, position, level)
    SELECT a.report_category_id, CAST(a.report_category_id AS NVARCHAR(10)), MIN(a.report_category), 0,
           MIN(t.financial_category), 0, 1, 1, a.report_category_id, 1
    FROM dbo.AccAccount a
    JOIN dbo.AccAccountType t ON t.id = a.account_type_id
    GROUP BY a.report_category_id;
    SET IDENTITY_INSERT dbo.AccReportCategories OFF;
END

IF NOT EXISTS (SELECT 1 FROM dbo.AccTaxTypes)
    INSERT dbo.AccTaxTypes (name, amount, input_account_number, output_account_number, effective_from, effective_to, vat_report_class) VALUES
        ('VAT',        15, '9500/000', '9500/000', '2018-04-01', NULL,         'STANDARD'),
        ('VAT14',      14, '9500/000', '9500/000', NULL,         '2018-03-31', 'STANDARD'),
        ('Zero Rated',  0, '9500/000', '9500/000', NULL,         NULL,         'ZERO'),
        ('Exempt',      0, '9500/000', '9500/000', NULL,         NULL,         'EXEMPT');",

@"---------------------------------------------------------------------------------------------------------------------
-- 6. Chart of accounts (design section 11, question 6)
---------------------------------------------------------------------------------------------------------------------

-- 8302/000 keeps its number (it must still match the Tormemex TB at cutover) but becomes a liability.
UPDATE dbo.AccAccount
SET account_type_id = 5, account_type = 'Liability', report_category_id = 29, report_category = 'Trade and Other Payables',
    sub_type = 'LEDGER'
WHERE account_number = '8302/000' AND account_type_id <> 5;

-- New accounts, each copied from a similar existing account so the Tormemex-era columns are filled the same way.
DECLARE @New TABLE (account_number NVARCHAR(255), name NVARCHAR(255), template NVARCHAR(255));
INSERT @New VALUES
    ('1010/000', 'Inter-branch Sales',                 '1000/000'),
    ('2020/000', 'Stock Adjustments',                  '2000/000'),
    ('2030/000', 'Stocktake Variance',                 '2000/000'),
    ('2040/000', 'Transport on Purchases',             '2000/000'),
    ('2710/000', 'Settlement Discount Received (GRV)', '2700/000'),
    ('3560/000', 'Cash Over/Short',                    '3800/000'),
    ('3570/000', 'Rounding',                           '3800/000'),
    ('3580/000', 'Loyalty / MyBonus Redemptions',      '3800/000'),
    ('9300/000', 'Lay-by Deposits',                    '9200/000');

INSERT dbo.AccAccount (account_number, name, ledger_type, account_type_id, sub_type_id, owner, team, parent_account,
                       report_category_id, active, flags, report_category, account_type, sub_type, postable, control_type)
SELECT n.account_number, n.name, t.ledger_type, t.account_type_id, t.sub_type_id, t.owner, t.team, '',
       t.report_category_id, 1, t.flags, t.report_category, t.account_type, t.sub_type, 1, NULL
FROM @New n
JOIN dbo.AccAccount t ON t.account_number = n.template
WHERE NOT EXISTS (SELECT 1 FROM dbo.AccAccount x WHERE x.account_number = n.account_number);

-- Control accounts: debtors/creditors/inventory are only reachable from posting rules, never from manual journals.
UPDATE dbo.AccAccount SET control_type = 'DEBTORS'   WHERE account_number = '8000/000' AND control_type IS NULL;
UPDATE dbo.AccAccount SET control_type = 'CREDITORS' WHERE account_number = '9000/000' AND control_type IS NULL;
UPDATE dbo.AccAccount SET control_type = 'VAT'       WHERE account_number = '9500/000' AND control_type IS NULL;
UPDATE dbo.AccAccount SET control_type = 'INVENTORY' WHERE account_number = '7500/000' AND control_type IS NULL;
UPDATE dbo.AccAccount SET control_type = 'BANK'      WHERE sub_type = 'BANK' AND control_type IS NULL;

-- The ""- Net Value"" fixed-asset parents are summary accounts: their ""@ Cost"" and ""Accumulated Depreciation""
-- children take the postings. Every other account stays postable, as in Tormemex (8200/000 and 4400/000 are parents
-- too, but the journal templates and existing postings use them).
UPDATE dbo.AccAccount SET postable = 0
WHERE account_number IN ('6100/000', '6200/000', '6250/000', '6300/000', '6350/000', '6600/000') AND postable = 1;",

@"---------------------------------------------------------------------------------------------------------------------
-- 7. Default accounts, tender accounts and the first financial year
---------------------------------------------------------------------------------------------------------------------

UPDATE dbo.AccConfig
SET DebtorsControl = '8000/000', CreditorsControl = '9000/000', VatControl = '9500/000', InventoryControl = '7500/000',
    DefaultSales = '1000/000', DefaultCOS = '2000/000', Rounding = '3570/000', StockAdjustment = '2020/000',
    StockVariance = '2030/000', TransportIn = '2040/000', GrvDiscount = '2710/000', CashOverShort = '3560/000',
    GiftCardLiability = '8302/000', LoyaltyAccount = '3580/000', LayByDeposits = '9300/000',
    InterBranchSales = '1010/000', RetainedEarnings = '5200/000', OpeningBalanceSuspense = '9990/000',
    CutoverDate = '2027-03-01'
WHERE DebtorsControl = '';
-- ServicesRendered is left empty on purpose: it is chosen in the settings screen (ServiceControlAccount is unset today).

-- Matches today's AccConfig: cash and cheques to the cash control account, card and EFT to the current account,
-- vouchers to the gift-card liability. Change them in the settings screen if they are wrong for a branch.
INSERT dbo.AccTenderAccount (Tender, BranchCode, AccountNumber)
SELECT v.Tender, '', v.AccountNumber
FROM (VALUES ('Cash', '8301/000'), ('Cheque', '8301/000'), ('CreditCard', '8300/000'), ('BankTransfer', '8300/000'),
             ('Voucher', '8302/000'), ('Loyalty', '3580/000')) v (Tender, AccountNumber)
WHERE NOT EXISTS (SELECT 1 FROM dbo.AccTenderAccount x WHERE x.Tender = v.Tender AND x.BranchCode = '');

-- FY 2027/28, the first year of the new GL (cutover 1 March 2027), with 12 open monthly periods.
IF NOT EXISTS (SELECT 1 FROM dbo.AccFinYear WHERE Name = '2027/28')
BEGIN
    INSERT dbo.AccFinYear (Name, StartDate, EndDate, Status) VALUES ('2027/28', '2027-03-01', '2028-02-29', 'Open');
    DECLARE @Year INT = SCOPE_IDENTITY();
    INSERT dbo.AccPeriod (FinYearId, PeriodNo, StartDate, EndDate, Status)
    SELECT @Year, n, DATEADD(MONTH, n - 1, '2027-03-01'), DATEADD(DAY, -1, DATEADD(MONTH, n, '2027-03-01')), 'Open'
    FROM (VALUES (1), (2), (3), (4), (5), (6), (7), (8), (9), (10), (11), (12)) p (n);
END"
        };

        /// <summary>
        /// SQL for the bank schema: bank statements, bank reconciliations and the general-ledger indexes.
        /// </summary>
        internal static readonly string[] BankReconBatches = new[]
        {
@"---------------------------------------------------------------------------------------------------------------------
-- 1. Statement lines remember the batch they were processed into
---------------------------------------------------------------------------------------------------------------------

IF COL_LENGTH('dbo.AccBankStatement', 'BatchId') IS NULL
    ALTER TABLE dbo.AccBankStatement ADD BatchId INT NULL CONSTRAINT FK_AccBankStatement_Batch REFERENCES dbo.AccBatch (Id);",

@"---------------------------------------------------------------------------------------------------------------------
-- 2. Reconciliation
---------------------------------------------------------------------------------------------------------------------

IF OBJECT_ID('dbo.AccBankReconStatement') IS NULL
CREATE TABLE dbo.AccBankReconStatement (
    Id                INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_AccBankReconStatement PRIMARY KEY,
    AccountNumber     NVARCHAR(255)  NOT NULL CONSTRAINT FK_AccBankReconStatement_Account REFERENCES dbo.AccAccount (account_number),
    StatementDate     DATE           NOT NULL,
    StatementBalance  DECIMAL(19, 2) NOT NULL,
    ReconciledBalance DECIMAL(19, 2) NOT NULL,
    CreatedBy         NVARCHAR(100)  NOT NULL,
    CreatedOn         DATETIME       NOT NULL CONSTRAINT DF_AccBankReconStatement_CreatedOn DEFAULT (GETDATE()));",

@"-- One row per reconciled ledger line. Deleting the row un-reconciles the line; the ledger itself never changes.
IF OBJECT_ID('dbo.AccBankRecon') IS NULL
CREATE TABLE dbo.AccBankRecon (
    EntryId           BIGINT         NOT NULL CONSTRAINT PK_AccBankRecon PRIMARY KEY
                                     CONSTRAINT FK_AccBankRecon_Entry REFERENCES dbo.AccEntry (Id),
    AccountNumber     NVARCHAR(255)  NOT NULL,
    StatementLineId   INT            NULL CONSTRAINT FK_AccBankRecon_StatementLine REFERENCES dbo.AccBankStatement (ID),
    ReconStatementId  INT            NULL CONSTRAINT FK_AccBankRecon_Statement REFERENCES dbo.AccBankReconStatement (Id),
    ReconciledBy      NVARCHAR(100)  NOT NULL,
    ReconciledOn      DATETIME       NOT NULL CONSTRAINT DF_AccBankRecon_ReconciledOn DEFAULT (GETDATE()));",

@"IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccBankRecon_Account' AND object_id = OBJECT_ID('dbo.AccBankRecon'))
    CREATE INDEX IX_AccBankRecon_Account ON dbo.AccBankRecon (AccountNumber);",

@"---------------------------------------------------------------------------------------------------------------------
-- 3. Ledger lines by account (the existing index starts with Debit and Credit, so it cannot be used for this)
---------------------------------------------------------------------------------------------------------------------

IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_AccEntry_AccountNumber' AND object_id = OBJECT_ID('dbo.AccEntry'))
    CREATE INDEX IX_AccEntry_AccountNumber ON dbo.AccEntry (AccountNumber, BatchId) INCLUDE (Debit, Credit, EntityType, EntityCode);",

@"---------------------------------------------------------------------------------------------------------------------
-- 4. Bank and cash books
---------------------------------------------------------------------------------------------------------------------

UPDATE dbo.AccAccount SET control_type = 'BANK' WHERE account_number = '8310/000' AND control_type IS NULL;

IF NOT EXISTS (SELECT 1 FROM dbo.AccBankAccounts WHERE account_number = '8300/000')
    INSERT dbo.AccBankAccounts (name, category, institution_name, institution_account, branch_name, branch_code, description, active, is_default, account_number)
    VALUES ('Current Account', 'BANK', '', '', '', '', 'Main bank account', '1', '1', '8300/000');
IF NOT EXISTS (SELECT 1 FROM dbo.AccBankAccounts WHERE account_number = '8301/000')
    INSERT dbo.AccBankAccounts (name, category, institution_name, institution_account, branch_name, branch_code, description, active, is_default, account_number)
    VALUES ('Cash Account', 'CASH', '', '', '', '', 'Till cash before banking', '1', '0', '8301/000');
IF NOT EXISTS (SELECT 1 FROM dbo.AccBankAccounts WHERE account_number = '8310/000')
    INSERT dbo.AccBankAccounts (name, category, institution_name, institution_account, branch_name, branch_code, description, active, is_default, account_number)
    VALUES ('Petty Cash', 'CASH', '', '', '', '', 'Petty cash', '1', '0', '8310/000');"
        };
    }
}
