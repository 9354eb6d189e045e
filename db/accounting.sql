-- Accounting part (src/Accounting): the tables only its SQL uses that its own installer
-- (AccSchemaInstaller.EnsureSchema) does not create.

-- Accounting users and their ledger rights (AccSetupDL.ListUsers/SaveUser/CheckPassword).
CREATE TABLE dbo.AccUserRights (
    ID       INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    UserName NVARCHAR(100) NOT NULL,
    Password NVARCHAR(100) NULL,
    IsActive                   BIT NOT NULL DEFAULT (0),
    IsMaster                   BIT NOT NULL DEFAULT (0),
    EditGL                     BIT NOT NULL DEFAULT (0),
    EditBankAccounts           BIT NOT NULL DEFAULT (0),
    EditInventoryGroupAccounts BIT NOT NULL DEFAULT (0),
    ProcCashBookTransactions   BIT NOT NULL DEFAULT (0),
    ProcListPayments           BIT NOT NULL DEFAULT (0),
    ProcListReceipts           BIT NOT NULL DEFAULT (0),
    ProcReconCashBook          BIT NOT NULL DEFAULT (0),
    ProcAllocateReceipts       BIT NOT NULL DEFAULT (0),
    ProcAllocatePayments       BIT NOT NULL DEFAULT (0),
    ProcJournals               BIT NOT NULL DEFAULT (0),
    ProcYEJournals             BIT NOT NULL DEFAULT (0),
    ProcImportBankStatements   BIT NOT NULL DEFAULT (0),
    GLAdd                      BIT NOT NULL DEFAULT (0),
    GLEdit                     BIT NOT NULL DEFAULT (0),
    GLDelete                   BIT NOT NULL DEFAULT (0),
    GLView                     BIT NOT NULL DEFAULT (0),
    RepBalanceSheet            BIT NOT NULL DEFAULT (0),
    RepGL                      BIT NOT NULL DEFAULT (0),
    RepIncomeStatement         BIT NOT NULL DEFAULT (0),
    RepTaxReport               BIT NOT NULL DEFAULT (0),
    RepTrialBalance            BIT NOT NULL DEFAULT (0),
    RepCSV                     BIT NOT NULL DEFAULT (0),
    OptionsSysConfig           BIT NOT NULL DEFAULT (0),
    OptionsAccounts            BIT NOT NULL DEFAULT (0),
    OptionsCompanyInfo         BIT NOT NULL DEFAULT (0),
    OptionsUsers               BIT NOT NULL DEFAULT (0),
    AllowProcessing            BIT NOT NULL DEFAULT (0)
);
GO

-- The monthly financial report rows AccGLData.ExportToMaster writes.
CREATE TABLE dbo.AccFinReport (
    ID            INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    GLAccountType NVARCHAR(50)  NOT NULL,
    GLAccountName NVARCHAR(255) NOT NULL,
    GLAccountNo   NVARCHAR(50)  NOT NULL,
    ReportDesc    NVARCHAR(255) NOT NULL,
    ReportIndex   INT           NOT NULL,
    FirstDayDate  DATETIME      NOT NULL,
    Amount        FLOAT         NOT NULL
);
GO
-- The accounting configuration row has more columns than the entity class maps (db/00-core.sql makes only
-- those); the installer's seed fills these.
IF COL_LENGTH('dbo.AccConfig', 'CashBankAccount') IS NULL
ALTER TABLE dbo.AccConfig ADD
    EnableJournals       BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableJournals DEFAULT (1),
    CashBankAccount      NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_CashBankAccount DEFAULT ('CASH'),
    EnableBBF            BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableBBF DEFAULT (0),
    SuspenseAccount      NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_SuspenseAccount DEFAULT (N'((0000/000))'),
    EnableBBFVAT         BIT          NOT NULL CONSTRAINT DF_AccConfig_EnableBBFVAT DEFAULT (0),
    BBFCompleted         BIT          NOT NULL CONSTRAINT DF_AccConfig_BBFCompleted DEFAULT (0),
    CreditEFTBankAccount NVARCHAR(50) NOT NULL CONSTRAINT DF_AccConfig_CreditEFTBankAccount DEFAULT (N'((0000/000))');
GO


