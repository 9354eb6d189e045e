-- Tables that only the core's own SQL reads (AppConfiguration.IsDMSDatabaseEnabled).
CREATE TABLE [dbo].[DMSConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [EnableDMSDatabase] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
