-- Tables that only the inventory LINQ part's SQL uses (InventoryDLLINQ.UpdateWareHouseName renames the warehouse in them).
CREATE TABLE [dbo].[IBTHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Warehouse] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[IBTSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Warehouse] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransferStockInTransit] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [RequestingWareHouse] NVarChar(50) NULL,
    [SupplyingWarehouse] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
-- UpdateWareHouseName also renames the warehouse on quotes; the QuoteHeader entity maps no Warehouse column.
ALTER TABLE [dbo].[QuoteHeader] ADD [Warehouse] NVarChar(50) NULL
GO
