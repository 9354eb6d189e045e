/*
 * Keeps the dbo.InventorySupplier table of item-to-supplier links and mirrors its single preferred
 * supplier into dbo.Inventory.Supplier. Every public entry point first calls EnsureTable, which
 * creates or extends the table once per process. Most then call SeedItem, so an item's rows exist
 * before they are read or changed. Writers finish with one of two syncs: SyncInventorySupplier
 * always overwrites Inventory.Supplier, while SyncInventorySupplierIfNone only fills it when it is
 * blank or '0'. Run and Exec either borrow the caller's connection and transaction or open a
 * short-lived connection, so several calls can share one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EldaRia
{
    /// <summary>
    /// Item &lt;-&gt; supplier links (table dbo.InventorySupplier, created on first use),
    /// bulletproofed so the item supplier setup always works:
    ///  - the table itself is created automatically if missing (no manual SQL),
    ///  - an item without rows is seeded from GRV history / the current supplier field,
    ///    so the panel is never empty,
    ///  - one supplier is always preferred and that choice is pushed back into
    ///    dbo.Inventory.Supplier (so PO building, minimums, reports and the POS keep
    ///    working unchanged),
    ///  - a receipt updates the matching supplier row's cost, and when nothing is
    ///    preferred the new supplier becomes preferred as well, so the last price a
    ///    supplier was paid is always kept against that supplier.
    /// </summary>
    public static class InventorySupplierDL
    {
        /// <summary>
        /// Process-wide flag, set only after CreateTableSql has run without throwing. A failed
        /// creation leaves it false, so the next call tries again.
        /// </summary>
        static bool tableChecked;

        /// <summary>
        /// Can run on every start without error. CREATE TABLE only runs when the table is absent,
        /// and the two ALTERs add ListCost and ListCostDate to tables that lack them. The UNIQUE
        /// (PartNumber, SupplierNumber) constraint allows one row per pair, which is why the
        /// inserts below are guarded by IF NOT EXISTS or a NOT EXISTS filter.
        /// </summary>
        public const string CreateTableSql = @"
IF OBJECT_ID('dbo.InventorySupplier', 'U') IS NULL
BEGIN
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
        CONSTRAINT UX_InventorySupplier_Item_Supplier UNIQUE (PartNumber, SupplierNumber)
    );
    CREATE INDEX IX_InventorySupplier_SupplierNumber ON dbo.InventorySupplier (SupplierNumber);
END;
IF COL_LENGTH('dbo.InventorySupplier', 'ListCost') IS NULL ALTER TABLE dbo.InventorySupplier ADD ListCost float NULL;
IF COL_LENGTH('dbo.InventorySupplier', 'ListCostDate') IS NULL ALTER TABLE dbo.InventorySupplier ADD ListCostDate datetime NULL;";

        // Cost to use for a supplier: the supplier's official list/catalogue price when it is the newer figure,
        // otherwise the last price actually paid (GRV) — list prices never override a more recent real receipt.
        public const string CurrentCostSql = "CASE WHEN s.ListCost > 0 AND (ISNULL(s.LastCost, 0) <= 0 OR ISNULL(s.ListCostDate, '19000101') > ISNULL(s.LastCostDate, '19000101')) THEN s.ListCost WHEN s.LastCost > 0 THEN s.LastCost END";

        /// <summary>
        /// Candidate suppliers per item are the distinct trimmed GRV header supplier numbers plus
        /// the item's own Supplier field; blank and '0' are dropped and UNION removes duplicates.
        /// OUTER APPLY takes the latest delivery with Qty &gt; 0 for that pair, so 10 units for
        /// 45.00 gives a cost of 4.5. A supplier with no such GRV gets NULL cost and date. Rows go
        /// in as not preferred. This text covers every item; SeedItem's copy adds the per-item and
        /// item-has-no-rows filters.
        /// </summary>
        public const string SeedSql = @"
INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, LastCost, LastCostDate, IsPreferred)
SELECT i.PartNumber, src.SupplierNumber, lastgrv.Cost, lastgrv.GRVDate, 0
FROM dbo.Inventory i
CROSS APPLY (
    SELECT DISTINCT LTRIM(RTRIM(h.SupplierNumber)) AS SupplierNumber
    FROM dbo.GRVLine l JOIN dbo.GRVHeader h ON h.GRVNumber = l.GRVNumber
    WHERE l.PartNumber = i.PartNumber AND ISNULL(LTRIM(RTRIM(h.SupplierNumber)), '') NOT IN ('', '0')
    UNION
    SELECT LTRIM(RTRIM(i.Supplier)) WHERE ISNULL(LTRIM(RTRIM(i.Supplier)), '') NOT IN ('', '0')
) src
OUTER APPLY (
    SELECT TOP 1 CASE WHEN l.Qty > 0 THEN l.DiscountedTotal / l.Qty END AS Cost, h.DeliveryDate AS GRVDate
    FROM dbo.GRVLine l JOIN dbo.GRVHeader h ON h.GRVNumber = l.GRVNumber
    WHERE l.PartNumber = i.PartNumber AND LTRIM(RTRIM(h.SupplierNumber)) = src.SupplierNumber AND l.Qty > 0
    ORDER BY h.DeliveryDate DESC
) lastgrv";
        // Make sure the list always contains the item's current supplier and that exactly that supplier is preferred.
        const string FollowItemSupplierSql = @"
DECLARE @Current nvarchar(30) = (SELECT TOP 1 LTRIM(RTRIM(Supplier)) FROM dbo.Inventory WHERE PartNumber = @PartNumber);
IF ISNULL(@Current, '') NOT IN ('', '0') AND EXISTS (SELECT 1 FROM dbo.Supplier WHERE SupplierNumber = @Current)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @Current)
        INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, IsPreferred) VALUES (@PartNumber, @Current, 0);
    UPDATE dbo.InventorySupplier
    SET IsPreferred = CASE WHEN SupplierNumber = @Current THEN 1 ELSE 0 END,
        Active = CASE WHEN SupplierNumber = @Current THEN 1 ELSE Active END
    WHERE PartNumber = @PartNumber AND (IsPreferred = 1 OR SupplierNumber = @Current);
END";
        /// <summary>
        /// For every item that has no preferred row yet, marks the row whose supplier equals the
        /// item's trimmed Supplier field as preferred. Items already holding a preferred row are
        /// left alone.
        /// </summary>
        public const string SeedPreferredSql = @"
UPDATE s SET IsPreferred = 1
FROM dbo.InventorySupplier s JOIN dbo.Inventory i ON i.PartNumber = s.PartNumber
WHERE s.SupplierNumber = LTRIM(RTRIM(i.Supplier))
  AND NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier p WHERE p.PartNumber = s.PartNumber AND p.IsPreferred = 1)";
        /// <summary>
        /// The optional transaction must belong to externalConn, because ADO.NET rejects a command
        /// without the pending transaction of its connection. With no connection, Run opens and
        /// closes a short-lived one.
        /// </summary>
        public static void EnsureTable(SqlConnection externalConn = null, SqlTransaction externalTx = null)
        {
            // After the first success, each call skips the round trip.
            if (tableChecked)
                return;
            Run(externalConn, delegate(SqlConnection conn)
            {
                using (SqlCommand command = new SqlCommand(CreateTableSql, conn, externalTx))
                    command.ExecuteNonQuery();
                return true;
            });
            // Only reached when ExecuteNonQuery returned. Inside a caller transaction the creation
            // may still be rolled back, so the flag waits for a run outside one.
            if (externalTx == null)
                tableChecked = true;
        }

        /// <summary>Supplier rows for one item: seeds an item without rows from GRV history and the current
        /// supplier field, adds the current supplier if missing, then returns the full list.</summary>
        public static List<InventorySupplierRow> GetItemSuppliers(string partNumber)
        {
            // The table must exist before seeding, and seeding runs before the SELECT, so the list
            // is filled whenever GRV history or the Supplier field names a supplier.
            EnsureTable();
            SeedItem(partNumber);
            List<InventorySupplierRow> rows = new List<InventorySupplierRow>();
            Run(null, delegate(SqlConnection conn)
            {
                // The LEFT JOIN keeps rows whose supplier is missing from dbo.Supplier, with
                // SupplierName '' and SupplierLeadTime NULL. Rows come back with the preferred one
                // first, then active before inactive, then by supplier name.
                using (SqlCommand command = new SqlCommand(@"
SELECT s.ID, s.PartNumber, s.SupplierNumber, ISNULL(sp.SupplierName, '') AS SupplierName, s.SupplierItemCode, s.LastCost, s.LastCostDate,
       s.ListCost, s.ListCostDate, s.LastOrderDate, s.LeadTimeDays, sp.LeadTime AS SupplierLeadTime, s.MinOrderQty, s.IsPreferred, s.Active, s.Notes
FROM dbo.InventorySupplier s
LEFT JOIN dbo.Supplier sp ON sp.SupplierNumber = s.SupplierNumber
WHERE s.PartNumber = @PartNumber
ORDER BY s.IsPreferred DESC, s.Active DESC, sp.SupplierName", conn))
                {
                    command.Parameters.AddWithValue("@PartNumber", partNumber);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Nullable columns map DBNull to null. MinOrderQty, IsPreferred and
                            // Active are NOT NULL in the table, so they are converted directly.
                            // SupplierLeadTime comes from dbo.Supplier.LeadTime, not from this
                            // table.
                            rows.Add(new InventorySupplierRow
                            {
                                ID = Convert.ToInt32(reader["ID"]),
                                PartNumber = Convert.ToString(reader["PartNumber"]).Trim(),
                                SupplierNumber = Convert.ToString(reader["SupplierNumber"]).Trim(),
                                SupplierName = Convert.ToString(reader["SupplierName"]).Trim(),
                                SupplierItemCode = Convert.ToString(reader["SupplierItemCode"]).Trim(),
                                LastCost = reader["LastCost"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["LastCost"]),
                                LastCostDate = reader["LastCostDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["LastCostDate"]),
                                ListCost = reader["ListCost"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["ListCost"]),
                                ListCostDate = reader["ListCostDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["ListCostDate"]),
                                LastOrderDate = reader["LastOrderDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(reader["LastOrderDate"]),
                                LeadTimeDays = reader["LeadTimeDays"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["LeadTimeDays"]),
                                SupplierLeadTime = reader["SupplierLeadTime"] == DBNull.Value ? (double?)null : Convert.ToDouble(reader["SupplierLeadTime"]),
                                MinOrderQty = Convert.ToDouble(reader["MinOrderQty"]),
                                IsPreferred = Convert.ToBoolean(reader["IsPreferred"]),
                                Active = Convert.ToBoolean(reader["Active"]),
                                Notes = Convert.ToString(reader["Notes"]).Trim()
                            });
                        }
                    }
                }
                return true;
            });
            // The reader has been fully read and the connection closed, so the list is detached
            // from the database.
            return rows;
        }

        /// <summary>Make sure an item has at least one supplier (seed from GRV history and the current
        /// supplier field) and that the current supplier is the preferred one.
        /// Called from GetItemSuppliers, so the panel always opens populated.</summary>
        public static void SeedItem(string partNumber, SqlConnection externalConn = null, SqlTransaction externalTx = null)
        {
            // Uses the same connection and transaction as the seed, so table creation can join the
            // caller's transaction.
            EnsureTable(externalConn, externalTx);
            Run(externalConn, delegate(SqlConnection conn)
            {
                // Opens its own transaction only when it also owns the connection. On a borrowed
                // connection the batch runs under externalTx, or without one when that is null.
                using (SqlTransaction tx = externalConn == null ? conn.BeginTransaction() : null)
                using (SqlCommand command = new SqlCommand(@"
INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, LastCost, LastCostDate, IsPreferred)
SELECT i.PartNumber, src.SupplierNumber, lastgrv.Cost, lastgrv.GRVDate, 0
FROM dbo.Inventory i
CROSS APPLY (
    SELECT DISTINCT LTRIM(RTRIM(h.SupplierNumber)) AS SupplierNumber
    FROM dbo.GRVLine l JOIN dbo.GRVHeader h ON h.GRVNumber = l.GRVNumber
    WHERE l.PartNumber = i.PartNumber AND ISNULL(LTRIM(RTRIM(h.SupplierNumber)), '') NOT IN ('', '0')
    UNION
    SELECT LTRIM(RTRIM(i.Supplier)) WHERE ISNULL(LTRIM(RTRIM(i.Supplier)), '') NOT IN ('', '0')
) src
OUTER APPLY (
    SELECT TOP 1 CASE WHEN l.Qty > 0 THEN l.DiscountedTotal / l.Qty END AS Cost, h.DeliveryDate AS GRVDate
    FROM dbo.GRVLine l JOIN dbo.GRVHeader h ON h.GRVNumber = l.GRVNumber
    WHERE l.PartNumber = i.PartNumber AND LTRIM(RTRIM(h.SupplierNumber)) = src.SupplierNumber AND l.Qty > 0
    ORDER BY h.DeliveryDate DESC
) lastgrv WHERE i.PartNumber = @PartNumber AND NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier x WHERE x.PartNumber = i.PartNumber);
UPDATE s SET IsPreferred = 1
FROM dbo.InventorySupplier s JOIN dbo.Inventory i ON i.PartNumber = s.PartNumber
WHERE s.SupplierNumber = LTRIM(RTRIM(i.Supplier))
  AND NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier p WHERE p.PartNumber = s.PartNumber AND p.IsPreferred = 1) AND s.PartNumber = @PartNumber;
DECLARE @Current nvarchar(30) = (SELECT TOP 1 LTRIM(RTRIM(Supplier)) FROM dbo.Inventory WHERE PartNumber = @PartNumber);
IF ISNULL(@Current, '') NOT IN ('', '0') AND EXISTS (SELECT 1 FROM dbo.Supplier WHERE SupplierNumber = @Current)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @Current)
        INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, IsPreferred) VALUES (@PartNumber, @Current, 0);
    UPDATE dbo.InventorySupplier
    SET IsPreferred = CASE WHEN SupplierNumber = @Current THEN 1 ELSE 0 END,
        Active = CASE WHEN SupplierNumber = @Current THEN 1 ELSE Active END
    WHERE PartNumber = @PartNumber AND (IsPreferred = 1 OR SupplierNumber = @Current);
END", conn, tx ?? externalTx))
                {
                    command.Parameters.AddWithValue("@PartNumber", partNumber);
                    // The batch runs three steps in order. First, the history insert fires only
                    // when the item has no rows at all, so later calls never add pairs again.
                    // Second, the Supplier-field row becomes preferred if nothing is preferred.
                    // Third, if the trimmed Supplier field names a real dbo.Supplier, its row is
                    // added if missing and becomes the only preferred row and is set active.
                    // Example: rows A (preferred) and B with Supplier = B, so A gets 0 and B gets
                    // 1. If Supplier is blank, '0' or unknown, the third step is skipped and the
                    // earlier preference stays.
                    command.ExecuteNonQuery();
                    // An external transaction is left for the caller to commit.
                    if (tx != null) tx.Commit();
                }
                return true;
            });
        }

        /// <summary>Record a GRV / purchase-invoice receipt for (item, supplier): updates that supplier's
        /// LastCost (only with a newer or equal date, so older imported bills never overwrite a more recent
        /// receipt) and seeds a preferred supplier if the item has none. Placeholder suppliers (''/'0'/None)
        /// and unknown items are skipped silently. Runs on the caller's connection.</summary>
        public static void RecordReceipt(string partNumber, string supplierNumber, double cost, DateTime date, SqlConnection conn)
        {
            // Blank, whitespace, null and "0" return before any database work.
            if (!IsRealSupplier(supplierNumber))
                return;
            // No transaction is passed here, so table creation, seeding and the receipt each run
            // as separate statements on the caller's connection.
            EnsureTable(conn);
            SeedItem(partNumber, conn);
            // The cost is updated only when the stored LastCostDate is null or not later than
            // @Date. An older receipt leaves the row untouched, including Active. A new pair is
            // inserted as preferred only when the item has no preferred row. The supplier number
            // is trimmed but the part number is passed as given.
            Exec(conn, null, @"
IF EXISTS (SELECT 1 FROM dbo.Inventory WHERE PartNumber = @PartNumber) AND EXISTS (SELECT 1 FROM dbo.Supplier WHERE SupplierNumber = @SupplierNumber)
BEGIN
    IF EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber)
        UPDATE dbo.InventorySupplier SET LastCost = @Cost, LastCostDate = @Date, Active = 1
        WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber AND (LastCostDate IS NULL OR LastCostDate <= @Date);
    ELSE
        INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, LastCost, LastCostDate, IsPreferred)
        VALUES (@PartNumber, @SupplierNumber, @Cost, @Date,
                CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1) THEN 0 ELSE 1 END);
END",
                P("@PartNumber", partNumber), P("@SupplierNumber", supplierNumber.Trim()), P("@Cost", cost), P("@Date", date));
            // A receipt that made a new row preferred pushes that supplier into Inventory.Supplier
            // only when the item had none. An existing assignment is never changed here.
            SyncInventorySupplierIfNone(conn, partNumber);
        }

        /// <summary>Record that (item, supplier) was placed on a PO: updates the supplier row's
        /// LastOrderDate and, when makePreferred is set, makes that supplier the item's preferred one.
        /// Unknown items and placeholder suppliers are skipped silently.</summary>
        public static void RecordOrder(string partNumber, string supplierNumber, DateTime date, bool makePreferred, SqlConnection conn, SqlTransaction tx = null)
        {
            // Placeholder suppliers stop here, as in RecordReceipt.
            if (!IsRealSupplier(supplierNumber))
                return;
            // Unlike RecordReceipt, both the table check and the seed join the caller's
            // transaction.
            EnsureTable(conn, tx);
            SeedItem(partNumber, conn, tx);
            // LastOrderDate is overwritten with @Date without comparing dates. When @MakePreferred
            // is set, this supplier becomes the item's only preferred row after the upsert, so a
            // newly inserted row ends up preferred either way.
            Exec(conn, tx, @"
IF EXISTS (SELECT 1 FROM dbo.Inventory WHERE PartNumber = @PartNumber) AND EXISTS (SELECT 1 FROM dbo.Supplier WHERE SupplierNumber = @SupplierNumber)
BEGIN
    IF EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber)
        UPDATE dbo.InventorySupplier SET LastOrderDate = @Date, Active = 1 WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber;
    ELSE
        INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, LastOrderDate, IsPreferred)
        VALUES (@PartNumber, @SupplierNumber, @Date,
                CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1) THEN 0 ELSE 1 END);
    IF @MakePreferred = 1
        UPDATE dbo.InventorySupplier SET IsPreferred = CASE WHEN SupplierNumber = @SupplierNumber THEN 1 ELSE 0 END WHERE PartNumber = @PartNumber;
END",
                P("@PartNumber", partNumber), P("@SupplierNumber", supplierNumber.Trim()), P("@Date", date), P("@MakePreferred", makePreferred));
            // Going through the row's preferred supplier keeps dbo.Inventory.Supplier in step with the panel
            if (makePreferred)
                SyncInventorySupplier(conn, tx, partNumber);
            else
                SyncInventorySupplierIfNone(conn, partNumber, tx);
        }

        /// <summary>Current cost to use for (item, supplier): the supplier's list/catalogue price when the item
        /// is listed with it and that is the newer figure, otherwise the last price actually paid (GRV).
        /// Unknown item/supplier or placeholder supplier returns 0, so callers can fall back to Inventory.</summary>
        public static double GetSupplierCost(string partNumber, string supplierNumber)
        {
            // Returns 0 for placeholder suppliers and blank part numbers, the same value used for
            // "no cost known".
            if (!IsRealSupplier(supplierNumber) || string.IsNullOrWhiteSpace(partNumber))
                return 0;
            try
            {
                EnsureTable();
                // Run hands back the delegate's double.
                return Run(null, delegate(SqlConnection conn)
                {
                    // TOP 1 matches at most one row because of the unique pair constraint.
                    // Examples of CurrentCostSql: ListCost 12 dated after LastCost 10 gives 12;
                    // LastCost dated later gives 10; ListCost 0 or NULL with LastCost 10 gives 10.
                    // Null dates compare as 1900-01-01, so a dated list price beats an undated
                    // receipt, and when both are undated LastCost wins.
                    using (SqlCommand command = new SqlCommand("SELECT TOP 1 " + CurrentCostSql + " FROM dbo.InventorySupplier s WHERE s.PartNumber = @PartNumber AND s.SupplierNumber = @SupplierNumber", conn))
                    {
                        command.Parameters.AddWithValue("@PartNumber", partNumber);
                        command.Parameters.AddWithValue("@SupplierNumber", supplierNumber.Trim());
                        object value = command.ExecuteScalar();
                        // A missing row gives null, and a CASE with no match gives DBNull; both
                        // become 0.
                        return value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value);
                    }
                });
            }
            catch (SqlException)
            {
                // Only SqlException is swallowed, such as a missing table or a failed connection.
                // Other exceptions reach the caller.
                return 0;
            }
        }

        /// <summary>Record an official supplier list/catalogue price for (item, supplier). Works even when the
        /// supplier has no stock-on-hand: if the item is not yet listed with that supplier the link is created,
        /// seeded from history first. A zero price just attaches the catalogue reference code. Silent on
        /// unknown items or placeholder suppliers.</summary>
        public static void RecordPriceList(string partNumber, string supplierNumber, double listCost, string supplierItemCode, DateTime date)
        {
            // Blank part numbers and placeholder suppliers return silently.
            if (!IsRealSupplier(supplierNumber) || string.IsNullOrWhiteSpace(partNumber))
                return;
            EnsureTable();
            Run(null, delegate(SqlConnection conn)
            {
                // One transaction covers the seed, the upsert and the sync. Disposing it without
                // Commit rolls all three back.
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    SeedItem(partNumber, conn, tx);
                    // A new link is preferred only when the item has none. @Cost > 0 sets ListCost
                    // and ListCostDate together, while zero or a negative value leaves both as
                    // they were. An empty @Code keeps the stored SupplierItemCode, and a longer
                    // code is cut to 50 characters to fit the column.
                    Exec(conn, tx, @"
IF EXISTS (SELECT 1 FROM dbo.Inventory WHERE PartNumber = @PartNumber) AND EXISTS (SELECT 1 FROM dbo.Supplier WHERE SupplierNumber = @SupplierNumber)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber)
        INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, IsPreferred)
        VALUES (@PartNumber, @SupplierNumber,
                CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1) THEN 0 ELSE 1 END);
    UPDATE dbo.InventorySupplier
    SET ListCost = CASE WHEN @Cost > 0 THEN @Cost ELSE ListCost END,
        ListCostDate = CASE WHEN @Cost > 0 THEN @Date ELSE ListCostDate END,
        SupplierItemCode = CASE WHEN @Code <> '' THEN @Code ELSE SupplierItemCode END,
        Active = 1
    WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber;
END",
                        P("@PartNumber", partNumber.Trim()), P("@SupplierNumber", supplierNumber.Trim()), P("@Cost", listCost), P("@Date", date), P("@Code", Cut(supplierItemCode, 50)));
                    // Uses the same trimmed part number as the upsert, so the sync finds the row
                    // just written.
                    SyncInventorySupplierIfNone(conn, partNumber.Trim(), tx);
                    tx.Commit();
                }
                return true;
            });
        }

        /// <summary>
        /// Null and whitespace become "", so null, "", "   " and " 0 " are all rejected.
        /// </summary>
        static bool IsRealSupplier(string supplierNumber)
        {
            string s = (supplierNumber ?? "").Trim();
            return s.Length > 0 && s != "0";
        }

        /// <summary>Fill dbo.Inventory.Supplier from the preferred supplier row when it is blank/placeholder,
        /// so a GRV or first catalogue entry on an unassigned item gives it a real preferred supplier.</summary>
        static void SyncInventorySupplierIfNone(SqlConnection conn, string partNumber, SqlTransaction tx = null)
        {
            // The join yields nothing when no row is preferred, so the item stays unassigned
            // rather than getting '0' written over it.
            Exec(conn, tx, @"
UPDATE i SET Supplier = p.SupplierNumber, LastActionDate = GETDATE()
FROM dbo.Inventory i JOIN dbo.InventorySupplier p ON p.PartNumber = i.PartNumber AND p.IsPreferred = 1
WHERE i.PartNumber = @PartNumber AND ISNULL(LTRIM(RTRIM(i.Supplier)), '') IN ('', '0')",
                P("@PartNumber", partNumber));
        }

        /// <summary>
        /// Adding a pair that already exists changes nothing. A new row is preferred only when the
        /// item has no preferred row. The sync then overwrites Inventory.Supplier with the
        /// preferred supplier.
        /// </summary>
        public static void AddSupplier(string partNumber, string supplierNumber)
        {
            EnsureTable();
            Run(null, delegate(SqlConnection conn)
            {
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    Exec(conn, tx, @"
IF NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND SupplierNumber = @SupplierNumber)
    INSERT INTO dbo.InventorySupplier (PartNumber, SupplierNumber, IsPreferred)
    VALUES (@PartNumber, @SupplierNumber,
            CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1) THEN 0 ELSE 1 END);",
                        P("@PartNumber", partNumber), P("@SupplierNumber", supplierNumber));
                    SyncInventorySupplier(conn, tx, partNumber);
                    tx.Commit();
                }
                return true;
            });
        }

        /// <summary>
        /// Writes only the panel-editable fields; preference, costs and dates are never written
        /// here. ID and PartNumber are both matched, so a row ID from another item updates nothing.
        /// The preferred row is forced active, a negative minimum becomes 0, and a null lead time
        /// is stored as NULL. An empty sequence just commits an empty transaction.
        /// </summary>
        public static void SaveRows(string partNumber, IEnumerable<InventorySupplierRow> rows)
        {
            EnsureTable();
            Run(null, delegate(SqlConnection conn)
            {
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    foreach (InventorySupplierRow row in rows)
                    {
                        Exec(conn, tx, @"
UPDATE dbo.InventorySupplier
SET SupplierItemCode = @Code, LeadTimeDays = @LeadTime, MinOrderQty = @MinQty, Active = @Active, Notes = @Notes
WHERE ID = @ID AND PartNumber = @PartNumber",
                            P("@Code", Cut(row.SupplierItemCode, 50)),
                            P("@LeadTime", row.LeadTimeDays),
                            P("@MinQty", row.MinOrderQty < 0 ? 0 : row.MinOrderQty),
                            P("@Active", row.Active || row.IsPreferred),
                            P("@Notes", Cut(row.Notes, 250)),
                            P("@ID", row.ID),
                            P("@PartNumber", partNumber));
                    }
                    tx.Commit();
                }
                return true;
            });
        }

        /// <summary>
        /// Every row of the item is rewritten, so exactly one row is preferred, and the chosen row
        /// is also made active. A supplier number with no row clears all flags, and the sync then
        /// writes '0' to Inventory.Supplier.
        /// </summary>
        public static void SetPreferred(string partNumber, string supplierNumber)
        {
            EnsureTable();
            Run(null, delegate(SqlConnection conn)
            {
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    Exec(conn, tx, @"
UPDATE dbo.InventorySupplier SET IsPreferred = CASE WHEN SupplierNumber = @SupplierNumber THEN 1 ELSE 0 END,
       Active = CASE WHEN SupplierNumber = @SupplierNumber THEN 1 ELSE Active END
WHERE PartNumber = @PartNumber",
                        P("@PartNumber", partNumber), P("@SupplierNumber", supplierNumber));
                    SyncInventorySupplier(conn, tx, partNumber);
                    tx.Commit();
                }
                return true;
            });
        }

        /// <summary>
        /// Deleting the preferred row triggers a replacement. The promoted row is the active row
        /// with the newest LastCostDate, using CreatedDate when no cost date is set. With no active
        /// rows left nothing is preferred, and the sync writes '0'.
        /// </summary>
        public static void RemoveSupplier(string partNumber, int id)
        {
            EnsureTable();
            Run(null, delegate(SqlConnection conn)
            {
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    Exec(conn, tx, "DELETE FROM dbo.InventorySupplier WHERE ID = @ID AND PartNumber = @PartNumber",
                        P("@ID", id), P("@PartNumber", partNumber));
                    Exec(conn, tx, @"
IF NOT EXISTS (SELECT 1 FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1)
    UPDATE dbo.InventorySupplier SET IsPreferred = 1
    WHERE ID = (SELECT TOP 1 ID FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND Active = 1
                ORDER BY ISNULL(LastCostDate, CreatedDate) DESC)",
                        P("@PartNumber", partNumber));
                    SyncInventorySupplier(conn, tx, partNumber);
                    tx.Commit();
                }
                return true;
            });
        }

        /// <summary>Keep supplier comparison history attached to one item code after its code is renamed</summary>
        public static void RenameItem(string oldPartNumber, string newPartNumber, SqlConnection externalConn = null)
        {
            // A single statement on the given or a new connection, with no transaction. Only
            // dbo.InventorySupplier is changed.
            EnsureTable(externalConn);
            Run(externalConn, delegate(SqlConnection conn)
            {
                Exec(conn, null, "UPDATE dbo.InventorySupplier SET PartNumber = @New WHERE PartNumber = @Old",
                    P("@New", newPartNumber), P("@Old", oldPartNumber));
                return true;
            });
        }

        /// <summary>Merge supplier comparison rows when two item codes are consolidated</summary>
        public static void MergeItem(string masterPartNumber, string mergedPartNumber, SqlConnection externalConn = null)
        {
            // Without this check, codes equal apart from case or spaces would let the DELETE below
            // match each row against itself and remove all of the item's rows.
            if (string.Equals((masterPartNumber ?? "").Trim(), (mergedPartNumber ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                return;
            EnsureTable(externalConn);
            Run(externalConn, delegate(SqlConnection conn)
            {
                // The first statement deletes merged rows whose supplier the master already has,
                // so moving the rest cannot break the unique pair constraint. The moved rows lose
                // their preferred flag when the master already has one. Example: master has A
                // (preferred) and merged has A and B (preferred), so merged A is deleted and B
                // moves with IsPreferred 0. Inventory.Supplier is not synced here.
                Exec(conn, null, @"
DELETE m FROM dbo.InventorySupplier m
WHERE m.PartNumber = @Merged AND EXISTS (SELECT 1 FROM dbo.InventorySupplier k WHERE k.PartNumber = @Master AND k.SupplierNumber = m.SupplierNumber);
UPDATE dbo.InventorySupplier
SET PartNumber = @Master,
    IsPreferred = CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier k WHERE k.PartNumber = @Master AND k.IsPreferred = 1) THEN 0 ELSE IsPreferred END
WHERE PartNumber = @Merged;",
                    P("@Master", masterPartNumber), P("@Merged", mergedPartNumber));
                return true;
            });
        }

        /// <summary>Merge supplier item rows when a supplier entry is renamed or consolidated</summary>
        public static void MergeSupplier(string masterSupplierNumber, string mergedSupplierNumber, SqlConnection externalConn = null)
        {
            // Same self-merge guard as MergeItem, for supplier numbers.
            if (string.Equals((masterSupplierNumber ?? "").Trim(), (mergedSupplierNumber ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                return;
            EnsureTable(externalConn);
            Run(externalConn, delegate(SqlConnection conn)
            {
                // The order matters. First, where the merged supplier was preferred and the master
                // also has a row, the master row takes the preference before the merged row is
                // deleted. Then duplicate pairs are deleted, and the remaining rows are renamed
                // with their flags kept. Example: item X has master M and merged D (preferred), so
                // M becomes preferred and D is deleted; item Y with only D has that row renamed to
                // M.
                Exec(conn, null, @"
UPDATE k SET IsPreferred = 1
FROM dbo.InventorySupplier k JOIN dbo.InventorySupplier m ON m.PartNumber = k.PartNumber AND m.SupplierNumber = @Merged AND m.IsPreferred = 1
WHERE k.SupplierNumber = @Master;
DELETE m FROM dbo.InventorySupplier m
WHERE m.SupplierNumber = @Merged AND EXISTS (SELECT 1 FROM dbo.InventorySupplier k WHERE k.PartNumber = m.PartNumber AND k.SupplierNumber = @Master);
UPDATE dbo.InventorySupplier SET SupplierNumber = @Master WHERE SupplierNumber = @Merged;",
                    P("@Master", masterSupplierNumber), P("@Merged", mergedSupplierNumber));
                return true;
            });
        }

        /// <summary>
        /// Unlike the IfNone variant, this always overwrites Inventory.Supplier, writing '0' when
        /// the item has no preferred row.
        /// </summary>
        static void SyncInventorySupplier(SqlConnection conn, SqlTransaction tx, string partNumber)
        {
            Exec(conn, tx, @"
UPDATE dbo.Inventory
SET Supplier = ISNULL((SELECT TOP 1 SupplierNumber FROM dbo.InventorySupplier WHERE PartNumber = @PartNumber AND IsPreferred = 1), '0'),
    LastActionDate = GETDATE()
WHERE PartNumber = @PartNumber", P("@PartNumber", partNumber));
        }

        // ---------- plumbing ----------

        static T Run<T>(SqlConnection externalConn, Func<SqlConnection, T> work)
        {
            // A borrowed connection is opened if needed but never closed here; the caller keeps
            // ownership.
            if (externalConn != null)
            {
                if (externalConn.State != ConnectionState.Open)
                    externalConn.Open();
                return work(externalConn);
            }
            // The own connection is disposed as soon as work returns, so work must finish reading
            // inside the delegate.
            using (SqlConnection conn = new SqlConnection(DbConfig.MainConnectionString))
            {
                conn.Open();
                return work(conn);
            }
        }

        /// <summary>
        /// A null tx is allowed. Parameters come from fresh P calls each time, because ADO.NET
        /// allows a SqlParameter in only one command's collection.
        /// </summary>
        static void Exec(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand(sql, conn, tx))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        static SqlParameter P(string name, object value)
        {
            // Null values become DBNull so SQL Server receives NULL instead of an unset parameter.
            // Booleans become bit values in the batches above.
            return new SqlParameter(name, value ?? (object)DBNull.Value);
        }

        /// <summary>
        /// Null becomes "", and the value is trimmed before the length check. For example, a
        /// 60-character code keeps its first 50 characters, matching the nvarchar(50) and
        /// nvarchar(250) column widths.
        /// </summary>
        static string Cut(string value, int max)
        {
            value = (value ?? "").Trim();
            return value.Length > max ? value.Substring(0, max) : value;
        }
    }
}
