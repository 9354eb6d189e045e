-- Tables that only the inventory ADO.NET part's SQL uses (InventorySupplierDL; its EnsureTable creates the same).

CREATE TABLE dbo.InventorySupplier (
    ID               int IDENTITY(1,1) NOT NULL CONSTRAINT PK_InventorySupplier PRIMARY KEY,
    PartNumber       nvarchar(30)  NOT NULL,
    SupplierNumber   nvarchar(20)  NOT NULL,
    SupplierItemCode nvarchar(50)  NOT NULL CONSTRAINT DF_InventorySupplier_SupplierItemCode DEFAULT (''),
    LastCost         float         NULL,
    LastCostDate     datetime      NULL,
    LastOrderDate    datetime      NULL,
    LeadTimeDays     float         NULL,
    MinOrderQty      float         NOT NULL CONSTRAINT DF_InventorySupplier_MinOrderQty DEFAULT (0),
    IsPreferred      bit           NOT NULL CONSTRAINT DF_InventorySupplier_IsPreferred DEFAULT (0),
    Active           bit           NOT NULL CONSTRAINT DF_InventorySupplier_Active DEFAULT (1),
    Notes            nvarchar(250) NOT NULL CONSTRAINT DF_InventorySupplier_Notes DEFAULT (''),
    CreatedDate      datetime      NOT NULL CONSTRAINT DF_InventorySupplier_CreatedDate DEFAULT (GETDATE()),
    ListCost         float         NULL,
    ListCostDate     datetime      NULL,
    CONSTRAINT UX_InventorySupplier_Item_Supplier UNIQUE (PartNumber, SupplierNumber)
)
GO
CREATE INDEX IX_InventorySupplier_SupplierNumber ON dbo.InventorySupplier (SupplierNumber)
GO
-- InventoryDL.InsertCodeLinksGT inserts without a column list, type first and group second: the table holds
-- its columns in that order (the entity class maps them by name).
DROP TABLE dbo.CodeLinksGT
GO
CREATE TABLE dbo.CodeLinksGT (
    ID             int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InventoryType  nvarchar(100) NULL,
    InventoryGroup nvarchar(100) NULL
)
GO
-- StockList.InsertStockListFull inserts without a column list, in this order; the entity class maps a subset by name.
DROP TABLE dbo.StockListFull
GO
CREATE TABLE dbo.StockListFull (
    ID               int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StockList        nvarchar(50)  NULL,
    PartNumber       nvarchar(30)  NULL,
    Barcode          nvarchar(50)  NULL,
    Description      nvarchar(100) NULL,
    ReqHandQty       float         NULL,
    ActualQty        int           NULL,
    Variance         int           NULL,
    Location         nvarchar(50)  NULL,
    StandardCost     float         NULL,
    LastReceivedCost float         NULL,
    STDate           datetime      NULL,
    Warehouse        nvarchar(50)  NULL,
    InvGroup         nvarchar(50)  NULL,
    InvType          nvarchar(50)  NULL,
    InvBrand         nvarchar(50)  NULL,
    Finalized        bit           NULL,
    SupplierID       int           NULL,
    POrdered         bit           NULL
)
GO
-- StockList.DeleteStockList deletes its lines by barcode, list and location.
CREATE TABLE dbo.StockList (
    Barcode   nvarchar(50) NULL,
    StockList nvarchar(50) NULL,
    Location  nvarchar(50) NULL
)
GO
