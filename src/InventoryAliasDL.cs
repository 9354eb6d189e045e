/*
 * Keeps the stock of item aliases (sizes) and their parent items agreeing warehouse by warehouse.
 * RecalcItemFromAliases runs one SQL batch and then has InventoryDL rebuild the item totals from
 * the rows that batch has changed. The batch merges duplicate alias warehouse rows, rebuilds alias
 * totals, adds missing warehouse rows on both sides and copies alias stock onto the item's rows.
 * The two sale methods take stock out of an alias and its warehouse row, creating that row first
 * when it is missing. EnsureAliasWarehouse and AddItemAliasesToWarehouse create empty rows ahead
 * of such updates. The read methods only run SELECTs and return warning or report text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    // Stock that belongs to an alias, and the stock the item holds itself.
    public static class InventoryAliasDL
    {
        // Rebuild an item's stock from its aliases' stock. It applies only where the item has
        // aliases and LotSize = 1.
        //
        // The statement also merges duplicate alias/warehouse rows and rebuilds the alias
        // totals from the alias/warehouse table.
        private const string RecalcItemFromAliasesSql =
            "\r\n" +
            "IF EXISTS (SELECT 1 FROM InventoryAlias WHERE Itemcode = @PartNumber)\r\n" +
            "   AND EXISTS (SELECT 1 FROM Inventory WHERE PartNumber = @PartNumber AND ISNULL(LotSize, 0) = 1)\r\n" +
            "BEGIN\r\n" +
            "    -- Duplicate alias warehouse rows (same alias, same warehouse): their stock goes onto the first, the others are removed\r\n" +
            "    UPDATE k SET OnHandQty = d.Own, ConsOnHandQty = d.Cons\r\n" +
            "    FROM InventoryAliasWarehouse k\r\n" +
            "    JOIN (SELECT w.Alias, MIN(w.ID) AS KeepID, SUM(w.OnHandQty) AS Own, SUM(w.ConsOnHandQty) AS Cons\r\n" +
            "          FROM InventoryAliasWarehouse w JOIN InventoryAlias a ON a.Alias = w.Alias\r\n" +
            "          WHERE a.Itemcode = @PartNumber\r\n" +
            "          GROUP BY w.Alias, LTRIM(RTRIM(w.WareHouse)) HAVING COUNT(*) > 1) d ON d.KeepID = k.ID;\r\n" +
            "    DELETE w FROM InventoryAliasWarehouse w JOIN InventoryAlias a ON a.Alias = w.Alias\r\n" +
            "    WHERE a.Itemcode = @PartNumber\r\n" +
            "      AND w.ID <> (SELECT MIN(x.ID) FROM InventoryAliasWarehouse x WHERE x.Alias = w.Alias AND LTRIM(RTRIM(x.WareHouse)) = LTRIM(RTRIM(w.WareHouse)));\r\n" +
            "\r\n" +
            "    -- Each alias's totals are its warehouse rows\r\n" +
            "    UPDATE a SET OnHandQty = ISNULL(s.Own, 0), ConsOnHandQty = ISNULL(s.Cons, 0)\r\n" +
            "    FROM InventoryAlias a\r\n" +
            "    OUTER APPLY (SELECT SUM(w.OnHandQty) AS Own, SUM(w.ConsOnHandQty) AS Cons FROM InventoryAliasWarehouse w WHERE w.Alias = a.Alias) s\r\n" +
            "    WHERE a.Itemcode = @PartNumber\r\n" +
            "      AND (ABS(a.OnHandQty - ISNULL(s.Own, 0)) > 0.0001 OR ABS(a.ConsOnHandQty - ISNULL(s.Cons, 0)) > 0.0001);\r\n" +
            "\r\n" +
            "    -- The item needs a row in every warehouse where its aliases hold stock\r\n" +
            "    INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, OnOrderQty, LastReceivedCost, Location, Active, ConsOHQty)\r\n" +
            "    SELECT @PartNumber, s.WH, 0, 0, 0, '', 1, 0\r\n" +
            "    FROM (SELECT DISTINCT LTRIM(RTRIM(w.WareHouse)) AS WH\r\n" +
            "          FROM InventoryAliasWarehouse w JOIN InventoryAlias a ON a.Alias = w.Alias\r\n" +
            "          WHERE a.Itemcode = @PartNumber AND (w.OnHandQty <> 0 OR w.ConsOnHandQty <> 0) AND LTRIM(RTRIM(w.WareHouse)) NOT IN ('', '*')) s\r\n" +
            "    WHERE NOT EXISTS (SELECT 1 FROM InventoryWarehouse x WHERE x.PartNumber = @PartNumber AND LTRIM(RTRIM(x.WareHouse)) = s.WH);\r\n" +
            "\r\n" +
            "    -- ... and each of its aliases a row in each of the item's warehouses (System Integrity ALI04)\r\n" +
            "    INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse)\r\n" +
            "    SELECT DISTINCT a.Alias, 0, 0, LTRIM(RTRIM(iw.WareHouse))\r\n" +
            "    FROM InventoryAlias a JOIN InventoryWarehouse iw ON iw.PartNumber = a.Itemcode\r\n" +
            "    WHERE a.Itemcode = @PartNumber AND LEN(a.Alias) <= 50 AND LTRIM(RTRIM(iw.WareHouse)) NOT IN ('', '*')\r\n" +
            "      AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse w WHERE w.Alias = a.Alias AND LTRIM(RTRIM(w.WareHouse)) = LTRIM(RTRIM(iw.WareHouse)));\r\n" +
            "\r\n" +
            "    -- Each item warehouse holds its aliases' stock there (a duplicate item warehouse row holds nothing)\r\n" +
            "    UPDATE iw SET\r\n" +
            "        OnHandQty = CASE WHEN iw.ID = k.KeepID THEN ISNULL(s.Own, 0) ELSE 0 END,\r\n" +
            "        ConsOHQty = CASE WHEN iw.ID = k.KeepID THEN ISNULL(s.Cons, 0) ELSE 0 END,\r\n" +
            "        DateOHUpdated = GETDATE()\r\n" +
            "    FROM InventoryWarehouse iw\r\n" +
            "    CROSS APPLY (SELECT MIN(x.ID) AS KeepID FROM InventoryWarehouse x\r\n" +
            "                 WHERE x.PartNumber = iw.PartNumber AND LTRIM(RTRIM(x.WareHouse)) = LTRIM(RTRIM(iw.WareHouse))) k\r\n" +
            "    OUTER APPLY (SELECT SUM(w.OnHandQty) AS Own, SUM(w.ConsOnHandQty) AS Cons\r\n" +
            "                 FROM InventoryAliasWarehouse w JOIN InventoryAlias a ON a.Alias = w.Alias\r\n" +
            "                 WHERE a.Itemcode = iw.PartNumber AND LTRIM(RTRIM(w.WareHouse)) = LTRIM(RTRIM(iw.WareHouse))) s\r\n" +
            "    WHERE iw.PartNumber = @PartNumber\r\n" +
            "      AND (ABS(ISNULL(iw.OnHandQty, 0) - CASE WHEN iw.ID = k.KeepID THEN ISNULL(s.Own, 0) ELSE 0 END) > 0.0001\r\n" +
            "        OR ABS(ISNULL(iw.ConsOHQty, 0) - CASE WHEN iw.ID = k.KeepID THEN ISNULL(s.Cons, 0) ELSE 0 END) > 0.0001);\r\n" +
            "END";

        // System Integrity ALI04 keys alias warehouse rows by LTRIM(RTRIM(WareHouse)): a row
        // stored with a trailing space is not found by an exact-match lookup in the same
        // warehouse, so it reads as a missing row and a second one is inserted.
        private const string EnsureRowSql =
            "IF LEN(@alias) <= 50 AND LTRIM(RTRIM(@wh)) NOT IN (N'', N'*') " +
            "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse WHERE Alias = @alias AND LTRIM(RTRIM(WareHouse)) = LTRIM(RTRIM(@wh))) " +
            "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) " +
            "VALUES (@alias, 0, 0, LTRIM(RTRIM(@wh)))";

        // An alias sold on an invoice other than the given one.
        // Best-effort, so a failed query reads as "sold".
        public static bool AliasEverSold(string partNumber, string aliasItemcode, string exceptInvoice)
        {
            // sold starts true and only the row callback can change it, so whenever no row reaches
            // the callback the answer is true. Only lines with a positive Quantity count, so a
            // return or a zero line on another invoice does not make the alias sold. Null
            // arguments become empty strings and all three are trimmed before the comparison.
            bool sold = true;
            Db.TryRead(
                "SELECT CASE WHEN EXISTS (SELECT 1 FROM InvoiceLine " +
                "WHERE PartNumber = @P AND AliasItemcode = @A AND Quantity > 0 AND InvoiceNumber <> @I) THEN 1 ELSE 0 END",
                r => sold = Convert.ToInt32(r.GetValue(0)) == 1,
                Db.Text("@P", (partNumber ?? "").Trim()),
                Db.Text("@A", (aliasItemcode ?? "").Trim()),
                Db.Text("@I", (exceptInvoice ?? "").Trim()));
            return sold;
        }

        // An item's own stock against the alias warehouse rows under it, in one warehouse.
        // Returns null when both sides agree.
        public static string ItemAdjustVsSizes(string partNumber, string warehouse, double? newOwn, double? newCons)
        {
            // line stays null unless the callback finds a difference. An aggregate with no GROUP
            // BY yields one row even when nothing matches, and HAVING COUNT(*) > 0 drops that row,
            // so an item with no aliases also gets null.
            string line = null;
            // The LEFT JOIN keeps aliases that have no row in this warehouse, so they count as
            // zero. Every item warehouse row matching the trimmed name is summed, so duplicate
            // rows add together on the item side.
            Db.TryRead(
                "SELECT SUM(ISNULL(w.OnHandQty, 0)), SUM(ISNULL(w.ConsOnHandQty, 0)), " +
                "(SELECT ISNULL(SUM(OnHandQty), 0) FROM InventoryWarehouse WHERE PartNumber = @P AND LTRIM(RTRIM(WareHouse)) = @WH), " +
                "(SELECT ISNULL(SUM(ConsOHQty), 0) FROM InventoryWarehouse WHERE PartNumber = @P AND LTRIM(RTRIM(WareHouse)) = @WH) " +
                "FROM InventoryAlias a LEFT JOIN InventoryAliasWarehouse w ON w.Alias = a.Alias AND LTRIM(RTRIM(w.WareHouse)) = @WH " +
                "WHERE a.Itemcode = @P HAVING COUNT(*) > 0",
                r =>
                {
                    // The sum is NULL when no alias has a row in this warehouse, and it then reads
                    // as 0.
                    double sizeQty = r.IsDBNull(0) ? 0 : Convert.ToDouble(r.GetValue(0));
                    double sizeCons = r.IsDBNull(1) ? 0 : Convert.ToDouble(r.GetValue(1));
                    // newOwn and newCons let a caller test a quantity before saving it, and a null
                    // one falls back to the stored sum. Example: stored item own 5 and sizes own 3
                    // with newOwn 3 gives no line, while newOwn null reports 5 against 3.
                    double itemOwn = newOwn ?? Convert.ToDouble(r.GetValue(2)), itemCons = newCons ?? Convert.ToDouble(r.GetValue(3));
                    // Gaps of 0.0001 or less count as equal. The cons figures are added to the
                    // text only when either side has consignment stock, e.g. "P1 in MAIN: item
                    // would be 4 own / 2 cons, its sizes hold 4 own / 1 cons".
                    if (Math.Abs(itemOwn - sizeQty) > 0.0001 || Math.Abs(itemCons - sizeCons) > 0.0001)
                        line = (partNumber ?? "").Trim() + " in " + (warehouse ?? "").Trim() +
                               ": item would be " + itemOwn.ToString("0.##") + (itemCons != 0 || sizeCons != 0 ? " own / " + itemCons.ToString("0.##") + " cons" : "") +
                               ", its sizes hold " + sizeQty.ToString("0.##") + (itemCons != 0 || sizeCons != 0 ? " own / " + sizeCons.ToString("0.##") + " cons" : "");
                },
                Db.Text("@P", (partNumber ?? "").Trim()), Db.Text("@WH", (warehouse ?? "").Trim()));
            return line;
        }

        /// <summary>
        /// Lists every warehouse row of a LotSize 1 item whose own or consignment quantity differs
        /// by more than 0.0001 from its aliases' rows in the same trimmed warehouse, ordered by
        /// part and warehouse. An item that has stock but no alias rows there compares against 0
        /// and is listed. The text shows own plus cons on each side, so item 3 own / 1 cons against
        /// sizes 4 own / 0 cons prints "item 4, sizes 4".
        /// </summary>
        public static List<string> ItemsWhereSizesDiffer()
        {
            List<string> list = new();
            Db.TryRead(
                "SELECT iw.PartNumber, LTRIM(RTRIM(iw.WareHouse)), ISNULL(iw.OnHandQty, 0) + ISNULL(iw.ConsOHQty, 0), ISNULL(aw.Qty, 0) " +
                "FROM InventoryWarehouse iw " +
                "JOIN Inventory i ON i.PartNumber = iw.PartNumber AND i.LotSize = 1 " +
                "LEFT JOIN (SELECT a.Itemcode, LTRIM(RTRIM(w.WareHouse)) AS WareHouse, SUM(ISNULL(w.OnHandQty, 0)) AS Own, SUM(ISNULL(w.ConsOnHandQty, 0)) AS Cons, " +
                "                  SUM(ISNULL(w.OnHandQty, 0) + ISNULL(w.ConsOnHandQty, 0)) AS Qty " +
                "           FROM InventoryAliasWarehouse w JOIN InventoryAlias a ON a.Alias = w.Alias " +
                "           GROUP BY a.Itemcode, LTRIM(RTRIM(w.WareHouse))) aw " +
                "       ON aw.Itemcode = iw.PartNumber AND aw.WareHouse = LTRIM(RTRIM(iw.WareHouse)) " +
                "WHERE ABS(ISNULL(iw.OnHandQty, 0) - ISNULL(aw.Own, 0)) > 0.0001 OR ABS(ISNULL(iw.ConsOHQty, 0) - ISNULL(aw.Cons, 0)) > 0.0001 " +
                "ORDER BY iw.PartNumber, iw.WareHouse",
                r => list.Add(Convert.ToString(r.GetValue(0)).Trim() + " in " + Convert.ToString(r.GetValue(1)) +
                              ": item " + Convert.ToDouble(r.GetValue(2)).ToString("0.##") +
                              ", sizes " + Convert.ToDouble(r.GetValue(3)).ToString("0.##")));
            return list;
        }

        // One warning per size short on the shelf, before the stock can be taken out of it.
        public static List<KeyValuePair<string, string>> SizeShortWarnings(
            IEnumerable<Tuple<string, string, double>> aliasQtyOut, ISet<string> warned)
        {
            List<KeyValuePair<string, string>> list = new();
            // Item1 is the alias, Item2 the warehouse and Item3 the quantity going out.
            foreach (Tuple<string, string, double> o in aliasQtyOut)
            {
                string alias = (o.Item1 ?? "").Trim(), wh = (o.Item2 ?? "").Trim();
                // Skips blank and "NA" aliases, quantities of zero or less, and alias|warehouse
                // pairs already in warned. The caller owns warned, so a pair is warned at most
                // once across all calls that share the same set.
                if (alias.Length == 0 || alias == "NA" || o.Item3 <= 0 || warned.Contains(alias + "|" + wh))
                    continue;
                string item = null, desc = null, colour = null, size = null;
                double onHand = 0;
                // The LEFT JOINs keep the alias when it has no item or no row in this warehouse,
                // and on hand then reads 0. NULL text columns become empty strings through
                // Convert.ToString.
                Db.TryRead("SELECT a.Itemcode, i.Description, a.Colour, a.Size, ISNULL(w.OnHandQty, 0) + ISNULL(w.ConsOnHandQty, 0) " +
                           "FROM InventoryAlias a LEFT JOIN Inventory i ON i.PartNumber = a.Itemcode " +
                           "LEFT JOIN InventoryAliasWarehouse w ON w.Alias = a.Alias AND w.WareHouse = @WH " +
                           "WHERE a.Alias = @A",
                    r => { item = Convert.ToString(r.GetValue(0)).Trim(); desc = Convert.ToString(r.GetValue(1)).Trim();
                           colour = Convert.ToString(r.GetValue(2)).Trim(); size = Convert.ToString(r.GetValue(3)).Trim();
                           onHand = Convert.ToDouble(r.GetValue(4)); },
                    Db.Text("@A", alias), Db.Text("@WH", wh));
                // item stays null when the alias does not exist, so nothing is reported for it.
                // Otherwise a warning is raised only when stock falls more than 0.0001 short: 2 on
                // hand with 3 going out warns, while 2 on hand with 2 going out does not.
                if (item == null || onHand >= o.Item3 - 0.0001) continue;

                // Other sizes of the same item and colour that hold stock in this warehouse.
                List<string> others = new();
                // ISNULL(b.Colour, '') lines up with the colour read above, where a NULL colour
                // became empty, so sizes without a colour match each other. Only sizes holding
                // positive stock in this warehouse are offered.
                Db.TryRead("SELECT b.Size, ISNULL(w.OnHandQty, 0) + ISNULL(w.ConsOnHandQty, 0) FROM InventoryAlias b " +
                           "JOIN InventoryAliasWarehouse w ON w.Alias = b.Alias AND w.WareHouse = @WH " +
                           "WHERE b.Itemcode = @I AND ISNULL(b.Colour, '') = @C AND b.Alias <> @A " +
                           "AND ISNULL(w.OnHandQty, 0) + ISNULL(w.ConsOnHandQty, 0) > 0 ORDER BY b.Size",
                    r => others.Add("size " + Convert.ToString(r.GetValue(0)).Trim() + ": " + Convert.ToDouble(r.GetValue(1)).ToString("0.##")),
                    Db.Text("@I", item), Db.Text("@C", colour), Db.Text("@A", alias), Db.Text("@WH", wh));

                // The pair is recorded only once a warning is built, so a pair that passed this
                // time is checked again on a later call.
                warned.Add(alias + "|" + wh);
                // A blank or "NA" size falls back to the alias code, and a blank or "NA" colour is
                // left out; size M, colour Red of item X reads "Size M Red of X" plus the
                // description.
                string what = "Size " + ((size.Length > 0 && size != "NA") ? size : alias) +
                              (colour.Length > 0 && colour != "NA" ? " " + colour : "") + " of " + item + " " + desc;
                // Each warning is keyed by its alias so the caller can tie the text to the line
                // being sold.
                list.Add(new KeyValuePair<string, string>(alias,
                    what + " shows " + onHand.ToString("0.##") + " on hand in " + wh + ", and " + o.Item3.ToString("0.##") +
                    " is being taken out. Check the label." +
                    (others.Count > 0 ? "\r\n   Same colour in stock: " + string.Join(", ", others) : "")));
            }
            return list;
        }

        // Saves an alias barcode. A changed barcode is marked as changed and the item's last
        // action date is set; returns whether anything changed.
        public static bool SetAliasBarcode(int aliasId, string barcode, SqlConnection externalConn = null)
        {
            // A caller's connection is used as given and left open. Otherwise a new one is opened
            // here and disposed in the finally block, even when the command throws.
            SqlConnection conn = externalConn ?? new SqlConnection(DbConfig.MainConnectionString);
            try
            {
                if (externalConn == null) conn.Open();
                using SqlCommand cmd = new(
                    "DECLARE @Item nvarchar(200), @Old nvarchar(200); " +
                    "SELECT @Item = Itemcode, @Old = AliasBarcode FROM InventoryAlias WHERE ID = @Id; " +
                    "IF @Item IS NOT NULL AND ISNULL(LTRIM(RTRIM(@Old)), N'') <> @Barcode BEGIN " +
                    "  UPDATE InventoryAlias SET AliasBarcode = @Barcode, BarcodeChanged = 1 WHERE ID = @Id; " +
                    "  UPDATE Inventory SET LastActionDate = GETDATE() WHERE PartNumber = @Item; " +
                    "  SELECT 1; END ELSE SELECT 0;", conn);
                cmd.Parameters.AddWithValue("@Id", aliasId);
                // Both the new and the stored barcode are trimmed, so a change in whitespace alone
                // counts as unchanged. A NULL stored barcode compares as empty, so saving a blank
                // barcode over NULL changes nothing.
                cmd.Parameters.AddWithValue("@Barcode", (barcode ?? "").Trim());
                // The batch returns 1 only when the alias ID exists and the barcode differs. An
                // unknown ID or an equal barcode returns 0, and nothing is written.
                return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
            }
            finally { if (externalConn == null) conn.Dispose(); }
        }

        // A warehouse with no InventoryAliasWarehouse row for an alias gets one, so that an
        // UPDATE on the row finds something to change.
        public static void EnsureAliasWarehouse(string aliasItemCode, string warehouse, SqlConnection externalConn)
        {
            // The trimmed warehouse is replaced by the WareHouse table's own spelling when a row
            // matches, and is kept as typed when none does. A row is inserted only when the
            // warehouse is not blank or "*", the alias is at most 50 characters and exists, and no
            // row matches the trimmed name, so repeated calls add nothing.
            SharedConnection.Execute(externalConn,
                "DECLARE @W nvarchar(100) = LTRIM(RTRIM(ISNULL(@WH, N''))); " +
                // whichever capitalisation the WareHouse table holds, so the report's join on it finds the row
                "SELECT TOP 1 @W = LTRIM(RTRIM(WarehouseShortName)) FROM WareHouse WHERE LTRIM(RTRIM(WarehouseShortName)) = @W; " +
                "IF @W NOT IN (N'', N'*') AND LEN(@Alias) <= 50 " +
                "AND EXISTS (SELECT 1 FROM InventoryAlias WHERE Alias = @Alias) " +
                "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse WHERE Alias = @Alias AND LTRIM(RTRIM(WareHouse)) = @W) " +
                "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) VALUES (@Alias, 0, 0, @W)",
                new { Alias = aliasItemCode, WH = warehouse ?? "" });
        }

        // When a sized item is put into a warehouse, each of its aliases gets a warehouse row
        // there, so reports that read aliases by warehouse row find them.
        public static void AddItemAliasesToWarehouse(string partNumber, string warehouse, SqlConnection externalConn = null)
        {
            // Any capitalisation of the warehouse is accepted, stored as the WareHouse table holds it.
            SharedConnection.Execute(externalConn,
                "DECLARE @W nvarchar(100) = LTRIM(RTRIM(ISNULL(@WH, N''))); " +
                "SELECT TOP 1 @W = LTRIM(RTRIM(WarehouseShortName)) FROM WareHouse WHERE LTRIM(RTRIM(WarehouseShortName)) = @W; " +
                "IF @W NOT IN (N'', N'*') " +
                "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) " +
                "SELECT a.Alias, 0, 0, @W FROM InventoryAlias a WHERE a.Itemcode = @PartNumber AND LEN(a.Alias) <= 50 " +
                "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse w WHERE w.Alias = a.Alias AND LTRIM(RTRIM(w.WareHouse)) = @W)",
                new { PartNumber = partNumber, WH = warehouse ?? "" });
        }

        // One statement, both sides, on the caller's connection when one is given; then the
        // item's totals are taken from its warehouse rows.
        public static void RecalcItemFromAliases(string partNumber, string reason, SqlConnection externalConn = null)
        {
            string pn = (partNumber ?? "").Trim();
            // A blank or null part number does nothing at all.
            if (pn.Length == 0) return;
            // The batch changes nothing unless the item has aliases and LotSize 1, but the two
            // calls below still run, so item totals are rebuilt from warehouse rows either way.
            SharedConnection.Execute(externalConn, RecalcItemFromAliasesSql, new { PartNumber = pn });
            // Own and then consignment totals are rebuilt only after the batch, so they are summed
            // from the warehouse rows it has just written.
            InventoryDL.UpdateInventoryQtyFromWarehouse(pn, reason, externalConn);
            InventoryDL.UpdateInventoryQtyFromWarehouseCons(pn, reason, externalConn);
        }

        /// <summary>
        /// When a sale moves an alias's stock, the alias and warehouse rows move with it.
        /// </summary>
        public static bool UpdateAliasOHOut(string aliasItemCode, double qty, string warehouse, SqlConnection externalConn = null)
        {
            // Exceptions are rethrown unchanged, so the method either returns true or throws and
            // never returns false.
            try
            {
                // The alias total drops by qty and its last selling date is stamped. A negative
                // qty puts stock back.
                const string sqlAlias =
                    "UPDATE InventoryAlias\r\n" +
                    "                            SET OnHandQty = OnHandQty - @qty,\r\n" +
                    "                                LastSellingDate = GETDATE()\r\n" +
                    "                            WHERE Alias = @alias";
                // A missing warehouse row is first created with zero stock, so the decrement has a
                // row to change. Selling 2 from a row that did not exist leaves -2.
                const string sqlAliasWarehouse =
                    "IF LEN(@alias) <= 50 AND LTRIM(RTRIM(@wh)) NOT IN (N'', N'*') " +
                    "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse WHERE Alias = @alias AND LTRIM(RTRIM(WareHouse)) = LTRIM(RTRIM(@wh))) " +
                    "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) " +
                    "VALUES (@alias, 0, 0, LTRIM(RTRIM(@wh)));\r\n" +
                    "                                UPDATE InventoryAliasWarehouse\r\n" +
                    "                                SET OnHandQty = OnHandQty - @qty\r\n" +
                    "                                WHERE Alias = @alias AND LTRIM(RTRIM(WareHouse)) = LTRIM(RTRIM(@wh))";
                // A caller's connection must already be open and stays open. Otherwise one is
                // opened here and disposed once both commands have run or one has thrown.
                SqlConnection conn = externalConn;
                bool ownConnection = false;
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    ownConnection = true;
                }
                // The alias total is changed first and the warehouse row second, in two separate
                // commands.
                try
                {
                using (SqlCommand cmd = new(sqlAlias, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd.ExecuteNonQuery();
                }
                using (SqlCommand cmd = new(sqlAliasWarehouse, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@alias", aliasItemCode);
                    // warehouse must not be null, because it is trimmed here without a check.
                    cmd.Parameters.AddWithValue("@wh", warehouse.Trim());
                    cmd.ExecuteNonQuery();
                }
                }
                finally { if (ownConnection) conn.Dispose(); }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// When a sale moves an alias's stock, the alias and warehouse rows move with it.
        /// </summary>
        public static bool UpdateAliasConsOHOUT(string aliasItemCode, double qty, string warehouse, SqlConnection externalConn = null)
        {
            // Same steps as UpdateAliasOHOut, applied to the consignment columns. A connection
            // opened here is disposed in the finally block, so it is released even when a command
            // throws.
            SqlConnection conn = externalConn;
            bool ownConnection = false;
            try
            {
                if (conn == null)
                {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    ownConnection = true;
                }
                // Consignment stock on the alias drops by qty, and the last selling date is
                // stamped as for own stock.
                const string sqlAlias =
                    "UPDATE InventoryAlias\r\n" +
                    "                            SET ConsOnHandQty = ConsOnHandQty - @qty,\r\n" +
                    "                                LastSellingDate = GETDATE()\r\n" +
                    "                            WHERE Alias = @alias";
                // As in the own-stock version, a missing zero row is inserted before the
                // decrement, so consignment stock can go below zero on the new row.
                const string sqlAliasWarehouse =
                    "IF LEN(@alias) <= 50 AND LTRIM(RTRIM(@wh)) NOT IN (N'', N'*') " +
                    "AND NOT EXISTS (SELECT 1 FROM InventoryAliasWarehouse WHERE Alias = @alias AND LTRIM(RTRIM(WareHouse)) = LTRIM(RTRIM(@wh))) " +
                    "INSERT INTO InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse) " +
                    "VALUES (@alias, 0, 0, LTRIM(RTRIM(@wh)));\r\n" +
                    "                                UPDATE InventoryAliasWarehouse\r\n" +
                    "                                SET ConsOnHandQty = ConsOnHandQty - @qty\r\n" +
                    "                                WHERE Alias = @alias AND LTRIM(RTRIM(WareHouse)) = LTRIM(RTRIM(@wh))";
                using (SqlCommand cmd = new(sqlAlias, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd.ExecuteNonQuery();
                }
                using (SqlCommand cmd = new(sqlAliasWarehouse, conn))
                {
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@alias", aliasItemCode);
                    cmd.Parameters.AddWithValue("@wh", warehouse.Trim());
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (ownConnection && conn != null)
                    conn.Dispose();
            }
        }
    }
}
