-- Documents part: the tables that only this part's raw SQL uses (the others are in 00-core.sql).

-- Job-card quote links (JobCardLinksDL). The code inserts positionally: job, quote, accepted,
-- then five columns it always fills with 0 and never reads.
CREATE TABLE [dbo].[JobCardQuotes] (
    [JobNumber] NVarChar(50) NOT NULL,
    [QuoteNumber] NVarChar(50) NOT NULL,
    [Accepted] Bit NOT NULL,
    [Value1] Float NOT NULL,
    [Value2] Float NOT NULL,
    [Value3] Float NOT NULL,
    [Value4] Float NOT NULL,
    [Value5] Float NOT NULL
)
GO

-- Columns the documents part's raw SQL writes that the entity classes do not map.
ALTER TABLE [dbo].[CCVLine] ADD [Description] NVarChar(MAX) NULL, [POQty] Float NULL, [GRVQty] Float NULL,
    [InventoryType] NVarChar(50) NULL, [GINNumber] NVarChar(50) NULL, [SerialNumber] NVarChar(50) NULL
GO
ALTER TABLE [dbo].[CreditNoteLine] ADD [InvoiceNumber] NVarChar(50) NULL
GO

-- InvoiceSerials again, in the column order of the positional insert in InvoiceDL.InvoiceSerialInsert
-- (part, warehouse, serial, invoice, firearm register id), like CCVSerials and CreditNoteSerials.
DROP TABLE [dbo].[InvoiceSerials]
GO
CREATE TABLE [dbo].[InvoiceSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30) NULL,
    [Warehouse] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [FARegID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
