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
