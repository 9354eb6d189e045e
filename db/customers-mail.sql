-- Customers, suppliers and mail part: what only this part's SQL uses beyond db/00-core.sql.

-- The document store of FileDMS and MailStore (00-core.sql has only the two columns of the unused Files entity).
DROP TABLE dbo.Files
GO
CREATE TABLE dbo.Files (
    Id uniqueidentifier NOT NULL PRIMARY KEY,
    FileData varbinary(max) NULL,
    DateCreated datetime NOT NULL DEFAULT (GETDATE()),
    OriginalName nvarchar(100) NOT NULL,
    ContentType nvarchar(100) NOT NULL,
    UserId nvarchar(50) NOT NULL,
    DocType nvarchar(100) NOT NULL,
    Version int NOT NULL,
    CheckedIn int NOT NULL,
    CheckedOut int NOT NULL,
    FileUrl nvarchar(255) NULL,
    FolderUrl nvarchar(255) NULL,
    KeyWords nvarchar(max) NULL,
    EntityNumber nvarchar(50) NULL
)
GO
CREATE PROCEDURE dbo.sprocFilesInsertSingleItem
    @id uniqueidentifier, @fileUrl nvarchar(255), @folderUrl nvarchar(255), @UserID nvarchar(50), @DocType nvarchar(100),
    @Version int, @CheckedIn int, @CheckedOut int, @fileData varbinary(max), @originalName nvarchar(100),
    @contentType nvarchar(100), @KeyWords nvarchar(max), @EntityNumber nvarchar(50)
AS
INSERT INTO dbo.Files (Id, FileData, OriginalName, ContentType, UserId, DocType, Version, CheckedIn, CheckedOut, FileUrl, FolderUrl, KeyWords, EntityNumber)
VALUES (@id, @fileData, @originalName, @contentType, @UserID, @DocType, @Version, @CheckedIn, @CheckedOut, @fileUrl, @folderUrl, @KeyWords, @EntityNumber)
GO
CREATE PROCEDURE dbo.sprocFilesSelectSingleItem
    @id uniqueidentifier
AS
SELECT Id, FileData, DateCreated, OriginalName, ContentType, UserId, DocType, Version, CheckedIn, CheckedOut, FileUrl, FolderUrl, KeyWords, EntityNumber
FROM dbo.Files WHERE Id = @id
GO
CREATE PROCEDURE dbo.sprocFileInfoSelectList
AS
SELECT Id, DateCreated, OriginalName, ContentType FROM dbo.Files ORDER BY DateCreated
GO
CREATE PROCEDURE dbo.sprocFileInfoSelectListF
    @FolderUrl nvarchar(255)
AS
SELECT Id, DateCreated, OriginalName, ContentType FROM dbo.Files WHERE FolderUrl = @FolderUrl ORDER BY DateCreated
GO

-- Gift-card headers: CustomerCommDL.CanDeleteCust looks for the customer's.
CREATE TABLE dbo.GCHeader (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerNumber nvarchar(20) NULL
)
GO

-- A customer's further e-mail addresses, matched by MailStore (00-core.sql has only the entity's key).
ALTER TABLE dbo.CustomerEmailAddress ADD CustomerNumber nvarchar(20) NULL, EmailAddres ntext NULL
GO

-- SupplierCommDL.SupplierCommInsert writes the message's Type ('SEND'), as CustomerCommunication has it.
ALTER TABLE dbo.SupplierCommunication ADD Type nvarchar(max) NULL
GO

