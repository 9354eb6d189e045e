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

-- db/00-core.sql makes CreditNoteHeader from the eight-column mapping in HistoryModel/CustomerModel.cs; the posting
-- rules read the table as CreditNoteHeader.cs maps it (ID, Exclusive, VAT, ...).
IF COL_LENGTH('dbo.CreditNoteHeader', 'ID') IS NULL
BEGIN
    DROP TABLE dbo.CreditNoteHeader;
    CREATE TABLE dbo.CreditNoteHeader (
        [ID] Int NOT NULL IDENTITY(1,1) PRIMARY KEY,
        [CreditNoteNumber] NVarChar(50) NOT NULL DEFAULT (''),
        [InvoiceNumber] NVarChar(50),
        [JobNumber] NVarChar(50),
        [OrderNumber] NVarChar(50),
        [User] NVarChar(50),
        [CreditNoteDate] DateTime,
        [CustomerNumber] NVarChar(50),
        [CustomerName] NVarChar(100),
        [AccountNumber] NVarChar(50),
        [Address1] NVarChar(50),
        [Address2] NVarChar(50),
        [Address3] NVarChar(50),
        [Address4] NVarChar(50),
        [AddressCode] NVarChar(50),
        [Warehouse] NVarChar(50),
        [Salesman] NVarChar(50),
        [Notes] NText,
        [NoVat] Bit NOT NULL DEFAULT (0),
        [Printed] Bit NOT NULL DEFAULT (0),
        [IsWholeSale] Bit NOT NULL DEFAULT (0),
        [SubTotal] Float NOT NULL DEFAULT (0),
        [Exclusive] Float NOT NULL DEFAULT (0),
        [VAT] Float,
        [Inclusive] Float,
        [UseAddr2] Bit,
        [Posted] Bit NOT NULL DEFAULT (0),
        [Rounding] Float NOT NULL DEFAULT (0),
        [IsConsignment] Bit NOT NULL DEFAULT (0)
    );
END
GO

-- The stock adjustment rule posts the change that InventoryDL.cs logs with the quantity it left.
IF COL_LENGTH('dbo.InventoryTransaction', 'QtyAfter') IS NULL
    ALTER TABLE dbo.InventoryTransaction ADD QtyAfter FLOAT NULL;
GO
