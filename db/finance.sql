-- The tables that only the finance part's SQL uses and no entity class maps.

-- The journal types FinancialDLLinq.SetUpAccJournals seeds; the same table Accounting/AccSchemaInstaller.cs
-- creates when it is missing.
CREATE TABLE dbo.ACCJournals (
    ID                 INT IDENTITY(1, 1) NOT NULL CONSTRAINT PK_ACCJournals PRIMARY KEY,
    JournalType        NVARCHAR(50) NOT NULL CONSTRAINT DF_ACCJournals_JournalType DEFAULT (N'Cust'),
    JournalDescription NVARCHAR(50) NOT NULL CONSTRAINT DF_ACCJournals_JournalDescription DEFAULT (N'Credit'),
    JournalCD          NVARCHAR(1)  NOT NULL CONSTRAINT DF_ACCJournals_JournalCD DEFAULT (N'C'),
    CanRemove          BIT          NOT NULL CONSTRAINT DF_ACCJournals_CanRemove DEFAULT (1))
GO
