-- Stand-in for SQL Server: tables that the core's raw SQL reads and that no entity class maps
-- (AppConfiguration.IsDMSDatabaseEnabled reads dbo.DMSConfig). Loaded by the stand-in at start.
IF OBJECT_ID('dbo.DMSConfig') IS NULL
CREATE TABLE dbo.DMSConfig (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    EnableDMSDatabase bit NOT NULL DEFAULT (0)
)
GO
