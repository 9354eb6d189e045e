/*
 * Merges two item codes in one pass over a caller-supplied connection and transaction, so every
 * statement enlists in that transaction. Merge validates the codes and then reads the dbo schema
 * once through LoadColumns. MergeWarehouses adds quantities per warehouse, and MoveReferences
 * re-points supplier rows, audit rows and every text column scanned as an item code, guarded by
 * the unique indexes from LoadUniqueKeys. Merge then records the old code as an alternate number,
 * deletes the old Inventory row, recomputes totals and seeds alias-warehouse rows. Each step
 * checks that its columns exist and is skipped otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
	/// <summary>
	/// RowsMoved only counts rows reported by the warehouse and reference steps, not those of the
	/// alternate-number, delete, total or alias-warehouse statements.
	/// </summary>
	public sealed class ItemMergeResult
	{
		public List<string> Warnings { get; } = new List<string>();
		public bool Merged { get; set; }
		public bool NothingToDo { get; set; }
		public int RowsMoved { get; set; }
		public string Message { get; set; } = "";

		/// <summary>
		/// The warnings suffix is added only when at least one warning exists, and warnings are
		/// joined with "; ".
		/// </summary>
		public override string ToString() =>
			Message + (Warnings.Count > 0 ? " Warnings: " + string.Join("; ", Warnings) : "");
	}

	/*
	 * Merges one item code (oldItem) into another (keepItem) database-side: warehouse quantities
	 * are added together, suppliers and every other item code column found in the database
	 * (named PartNumber/ItemCode) move over to keepItem, and the old inventory row is deleted.
	 * Rows that keepItem already has under a unique key stay under oldItem and are reported
	 * as warnings.
	 * Run it inside its own transaction so a failure mid-way undoes everything.
	 */
	public static class ItemMerge
	{
		// Column name parts that mark codes of other items or suppliers, not of the item being merged.
		private static readonly string[] ExcludedColumnParts =
			{ "Alias", "Supplier", "Supp", "Manufacturer", "Alt", "Old", "From", "Changed" };

		// Tables handled by their own code below, not by the column scan.
		private static readonly HashSet<string> SpecialTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{ "Inventory", "InventoryWarehouse", "InventorySupplier", "AuditTrail" };

		/// <summary>
		/// Name is stored unbracketed and is passed through Q only when SQL text is built.
		/// </summary>
		private sealed class Column { public string Table; public string Name; }

		public static ItemMergeResult Merge(SqlConnection conn, SqlTransaction tx, string keepItem, string oldItem)
		{
			// Null becomes an empty string, and trimming makes " A1 " and "A1" the same code
			// before any comparison.
			string keep = (keepItem ?? "").Trim();
			string old = (oldItem ?? "").Trim();
			var result = new ItemMergeResult();

			// This exit happens before any database access, so empty codes or codes equal apart
			// from case never reach SQL.
			if (keep == "" || old == "" || string.Equals(keep, old, StringComparison.OrdinalIgnoreCase))
			{
				result.NothingToDo = true;
				result.Message = "Nothing to merge.";
				return result;
			}
			// A missing old code returns NothingToDo instead of throwing, so a second run after a
			// successful merge is harmless. A missing keep code throws before anything has been
			// changed.
			if (!Exists(conn, tx, "SELECT 1 FROM dbo.Inventory WHERE PartNumber = @Old", keep, old))
			{
				result.NothingToDo = true;
				result.Message = $"{old} is not in this database (already merged).";
				return result;
			}
			if (!Exists(conn, tx, "SELECT 1 FROM dbo.Inventory WHERE PartNumber = @Keep", keep, old))
				throw new InvalidOperationException(
					$"The item to keep, {keep}, is not in this database (yet), so {old} can't be merged into it.");

			// The schema set holds "Table.Column" keys compared case-insensitively, and it is
			// shared by every has check and passed into both helper steps.
			HashSet<string> textColumns;
			HashSet<string> columns = LoadColumns(conn, tx, out textColumns);
			Func<string, string, bool> has = (table, column) => columns.Contains(table + "." + column);

			// The barcode has to be read now because the old Inventory row is deleted further
			// down. A NULL barcode becomes an empty string.
			string barcode = Convert.ToString(Scalar(conn, tx,
				"SELECT Barcode FROM dbo.Inventory WHERE PartNumber = @Old", keep, old)) ?? "";

			// Both alias flags are captured before MoveReferences runs, because the column scan
			// also re-points InventoryAlias.Itemcode and the old state would then be lost.
			bool oldHasAliases = has("InventoryAlias", "Itemcode") &&
				Exists(conn, tx, "SELECT 1 FROM dbo.InventoryAlias WHERE Itemcode = @Old", keep, old);
			bool keepHadAliases = has("InventoryAlias", "Itemcode") &&
				Exists(conn, tx, "SELECT 1 FROM dbo.InventoryAlias WHERE Itemcode = @Keep", keep, old);

			// Warehouses go first and separately because InventoryWarehouse is a special table the
			// column scan skips.
			result.RowsMoved += MergeWarehouses(conn, tx, columns, keep, old);
			result.RowsMoved += MoveReferences(conn, tx, columns, textColumns, keep, old, result.Warnings);

			if (has("InventoryAltNumbers", "PartNumber") && has("InventoryAltNumbers", "AltPartNumber") &&
				has("InventoryAltNumbers", "AltBarcode"))
			{
				// InventoryAltNumbers records the other codes this part has been known by; the old
				// code becomes one of them.
				Exec(conn, tx, @"
IF NOT EXISTS (SELECT 1 FROM dbo.InventoryAltNumbers WHERE PartNumber = @Keep AND AltPartNumber = @Old)
INSERT INTO dbo.InventoryAltNumbers (PartNumber, AltBarcode, AltPartNumber) VALUES (@Keep, @Barcode, @Old)", keep, old,
					new SqlParameter("@Barcode", SqlDbType.NVarChar, 255) { Value = barcode });
			}

			// Rows kept under the old code because of unique-key collisions still hold the old
			// code after this delete.
			Exec(conn, tx, "DELETE FROM dbo.Inventory WHERE PartNumber = @Old", keep, old);

			// Recompute the keep item's totals from its warehouse rows.
			var sums = new List<string>();
			// Example: keep rows with OnHandQty 5 in W1 and 3 in W2 give 8. With no warehouse
			// rows, the outer ISNULL gives 0. Only quantities present in both tables are
			// recomputed.
			foreach (string q in new[] { "OnHandQty", "OnOrderQty", "ConsOHQty" })
				if (has("Inventory", q) && has("InventoryWarehouse", q))
					sums.Add($"{q} = ISNULL((SELECT SUM(ISNULL(w.{q}, 0)) FROM dbo.InventoryWarehouse w WHERE w.PartNumber = @Keep), 0)");
			if (has("Inventory", "LastActionDate"))
				sums.Add("LastActionDate = GETDATE()");
			// When neither a shared quantity column nor LastActionDate exists, no UPDATE is sent.
			if (sums.Count > 0)
				Exec(conn, tx, $"UPDATE dbo.Inventory SET {string.Join(", ", sums)} WHERE PartNumber = @Keep", keep, old);

			// InventoryAliasWarehouse tracks stock per alias and warehouse: give each alias of the
			// keep item an empty row for every warehouse the item is stocked in.
			if (has("InventoryAliasWarehouse", "Alias") && has("InventoryAliasWarehouse", "WareHouse") &&
				has("InventoryAlias", "Alias"))
			{
				// Warehouse names are compared trimmed, DISTINCT stops two keep rows in one
				// warehouse from giving an alias two rows, aliases longer than 50 characters are
				// skipped, and NOT EXISTS makes a rerun add nothing.
				Exec(conn, tx, @"
INSERT INTO dbo.InventoryAliasWarehouse (Alias, OnHandQty, ConsOnHandQty, WareHouse)
SELECT DISTINCT a.Alias, 0, 0, LTRIM(RTRIM(w.WareHouse))
FROM dbo.InventoryAlias a JOIN dbo.InventoryWarehouse w ON w.PartNumber = a.Itemcode
WHERE a.Itemcode = @Keep AND LEN(a.Alias) <= 50
  AND NOT EXISTS (SELECT 1 FROM dbo.InventoryAliasWarehouse x WHERE x.Alias = a.Alias AND LTRIM(RTRIM(x.WareHouse)) = LTRIM(RTRIM(w.WareHouse)))", keep, old);
			}

			// A warning is added only when exactly one side had aliases; both or neither add none.
			if (keepHadAliases != oldHasAliases)
				result.Warnings.Add(keepHadAliases
					? $"{keep} has aliases but {old} had none: check that {keep}'s stock still equals its aliases' stock"
					: $"{old}'s aliases moved to {keep}, which had none: check that {keep}'s stock equals its aliases' stock");

			result.Merged = true;
			result.Message = $"{old} merged into {keep} ({result.RowsMoved} rows moved).";
			return result;
		}

		/// <summary>Moves all references to <paramref name="oldItem"/> over to <paramref name="keepItem"/>.</summary>
		public static int MoveReferences(SqlConnection conn, SqlTransaction tx, string keepItem, string oldItem, List<string> warnings)
		{
			// Normalizes codes as Merge does and returns 0 for empty or equal codes without
			// touching the database. It neither checks that the Inventory rows exist nor merges
			// warehouses. A null warnings list means warnings are collected and discarded.
			string keep = (keepItem ?? "").Trim();
			string old = (oldItem ?? "").Trim();
			if (keep == "" || old == "" || string.Equals(keep, old, StringComparison.OrdinalIgnoreCase)) return 0;
			HashSet<string> textColumns;
			HashSet<string> columns = LoadColumns(conn, tx, out textColumns);
			return MoveReferences(conn, tx, columns, textColumns, keep, old, warnings ?? new List<string>());
		}

		private static int MoveReferences(SqlConnection conn, SqlTransaction tx, HashSet<string> columns,
			HashSet<string> textColumns, string keep, string old, List<string> warnings)
		{
			Func<string, string, bool> has = (table, column) => columns.Contains(table + "." + column);
			// Unique keys are read on every call, so they reflect the schema as seen inside the
			// current transaction.
			var uniqueKeys = LoadUniqueKeys(conn, tx);
			int rows = 0;

			// InventorySupplier's key is (PartNumber, SupplierNumber): suppliers of the old item already
			// supplied by the keep item have to go, the rest just change hands. An item ends up with at
			// most one preferred supplier.
			if (has("InventorySupplier", "PartNumber") && has("InventorySupplier", "SupplierNumber") && has("InventorySupplier", "IsPreferred"))
			{
				// The delete has to run before the update, or moving the old row would duplicate
				// (PartNumber, SupplierNumber). Example: old has S1 and S2 and keep has S1, so
				// old's S1 is dropped and S2 moves. Moved rows lose IsPreferred when keep already
				// had a preferred supplier.
				rows += Exec(conn, tx, @"
DELETE m FROM dbo.InventorySupplier m
WHERE m.PartNumber = @Old AND EXISTS (SELECT 1 FROM dbo.InventorySupplier k WHERE k.PartNumber = @Keep AND k.SupplierNumber = m.SupplierNumber);
UPDATE dbo.InventorySupplier
SET PartNumber = @Keep,
    IsPreferred = CASE WHEN EXISTS (SELECT 1 FROM dbo.InventorySupplier k WHERE k.PartNumber = @Keep AND k.IsPreferred = 1) THEN 0 ELSE IsPreferred END
WHERE PartNumber = @Old;", keep, old);

				// Inventory.Supplier becomes the preferred supplier after the move. When no
				// preferred supplier exists, ISNULL keeps the current value.
				if (has("Inventory", "Supplier"))
					Exec(conn, tx, @"
UPDATE dbo.Inventory
SET Supplier = ISNULL((SELECT TOP 1 SupplierNumber FROM dbo.InventorySupplier WHERE PartNumber = @Keep AND IsPreferred = 1), Supplier)
WHERE PartNumber = @Keep", keep, old);
			}

			// Each scanned column is moved independently, and only the rows actually re-pointed
			// are added to the count.
			foreach (Column column in ItemCodeColumns(textColumns))
				rows += MoveColumn(conn, tx, column, uniqueKeys, keep, old, warnings);

			// Audit trail entries of the old item move over too.
			if (has("AuditTrail", "ObjectID") && has("AuditTrail", "ObjectType"))
				Exec(conn, tx, "UPDATE dbo.AuditTrail SET ObjectID = @Keep WHERE ObjectID = @Old AND ObjectType = 'Inventory'", keep, old);

			return rows;
		}

		private static int MergeWarehouses(SqlConnection conn, SqlTransaction tx, HashSet<string> columns, string keep, string old)
		{
			if (!columns.Contains("InventoryWarehouse.PartNumber") || !columns.Contains("InventoryWarehouse.WareHouse")) return 0;
			// Only the quantity columns present in InventoryWarehouse are summed, so the SQL
			// adapts to the schema.
			var quantities = new[] { "OnHandQty", "OnOrderQty", "ConsOHQty" }.Where(q => columns.Contains("InventoryWarehouse." + q)).ToList();
			int rows = 0;

			if (quantities.Count > 0)
			{
				// Old rows are grouped by trimmed warehouse before adding. Example: keep W1 has 4,
				// and old W1 rows of 2 and 3 sum to 5, so keep W1 becomes 9.
				var adds = quantities.Select(q => $"k.{q} = ISNULL(k.{q}, 0) + o.{q}").ToList();
				if (columns.Contains("InventoryWarehouse.DateOHUpdated")) adds.Add("k.DateOHUpdated = GETDATE()");
				string sums = string.Join(", ", quantities.Select(q => $"SUM(ISNULL({q}, 0)) AS {q}"));
				// With an ID column, only the lowest-ID keep row per warehouse receives the old
				// amount, so duplicate keep rows in one warehouse don't each get it. Without an ID
				// column, every matching keep row does.
				string target = columns.Contains("InventoryWarehouse.ID")
					? " AND k.ID = (SELECT MIN(k2.ID) FROM dbo.InventoryWarehouse k2 WHERE k2.PartNumber = @Keep AND LTRIM(RTRIM(k2.WareHouse)) = LTRIM(RTRIM(k.WareHouse)))"
					: "";
				rows += Exec(conn, tx, $@"UPDATE k SET {string.Join(", ", adds)}
FROM dbo.InventoryWarehouse k
JOIN (SELECT LTRIM(RTRIM(WareHouse)) AS WH, {sums}
      FROM dbo.InventoryWarehouse WHERE PartNumber = @Old GROUP BY LTRIM(RTRIM(WareHouse))) o ON o.WH = LTRIM(RTRIM(k.WareHouse))
WHERE k.PartNumber = @Keep{target}", keep, old);
			}
			// Old rows in a warehouse the keep item already has were added up above: drop them.
			Exec(conn, tx, @"
DELETE o FROM dbo.InventoryWarehouse o
WHERE o.PartNumber = @Old
  AND EXISTS (SELECT 1 FROM dbo.InventoryWarehouse k WHERE k.PartNumber = @Keep AND LTRIM(RTRIM(k.WareHouse)) = LTRIM(RTRIM(o.WareHouse)))", keep, old);
			// The old rows still left are in warehouses the keep item lacks, so they are renamed
			// without any adding.
			rows += Exec(conn, tx, "UPDATE dbo.InventoryWarehouse SET PartNumber = @Keep WHERE PartNumber = @Old", keep, old);
			return rows;
		}

		private static int MoveColumn(SqlConnection conn, SqlTransaction tx, Column column,
			Dictionary<string, List<List<string>>> uniqueKeys, string keep, string old, List<string> warnings)
		{
			// Quoting both names lets table and column names with spaces or brackets be placed in
			// the SQL text.
			string table = Q(column.Table), col = Q(column.Name);
			var collisions = new List<string>();
			// A row that already exists under the keep part number too would break the table's unique
			// index, so it's left alone; the old part number has to stay for those rows.
			if (uniqueKeys.TryGetValue(column.Table, out var keys))
				foreach (var key in keys.Where(k => k.Contains(column.Name, StringComparer.OrdinalIgnoreCase)))
				{
					var others = key.Where(k => !string.Equals(k, column.Name, StringComparison.OrdinalIgnoreCase)).ToList();
					collisions.Add($"NOT EXISTS (SELECT 1 FROM dbo.{table} x WHERE x.{col} = @Keep" +
						(others.Count > 0 ? " AND " + string.Join(" AND ", others.Select(k => $"(x.{Q(k)} = t.{Q(k)} OR (x.{Q(k)} IS NULL AND t.{Q(k)} IS NULL))")) : "") + ")");
				}

			int moved = Exec(conn, tx, $"UPDATE t SET {col} = @Keep FROM dbo.{table} t WHERE t.{col} = @Old" +
				(collisions.Count > 0 ? " AND " + string.Join(" AND ", collisions) : ""), keep, old);
			if (collisions.Count > 0)
			{
				// After the guarded update, every row still holding the old code is one that
				// collided. The count runs only when guards exist, because without guards nothing
				// stays behind.
				int stuck = Convert.ToInt32(Scalar(conn, tx, $"SELECT COUNT(*) FROM dbo.{table} WHERE {col} = @Old", keep, old));
				if (stuck > 0) warnings.Add($"{stuck} row(s) in {column.Table} stay under {old} ({keep} already has the same row)");
			}
			return moved;
		}

		/// <summary>Lists the part number columns MoveReferences might update.</summary>
		public static IEnumerable<string> DescribeItemCodeColumns(SqlConnection conn, SqlTransaction tx)
		{
			// Uses the same scan as MoveReferences and materializes a sorted "Table.Column" list.
			HashSet<string> textColumns;
			LoadColumns(conn, tx, out textColumns);
			return ItemCodeColumns(textColumns).Select(c => c.Table + "." + c.Name).OrderBy(x => x).ToList();
		}

		/// <summary>
		/// Only text columns are scanned. A name qualifies if it contains PartNumber or ItemCode
		/// anywhere, ignoring case, and contains none of the excluded parts, so SupplierPartNumber
		/// and AltPartNumber are skipped. The iterator is lazy and runs when the caller enumerates
		/// it.
		/// </summary>
		private static IEnumerable<Column> ItemCodeColumns(HashSet<string> columns)
		{
			foreach (string q in columns)
			{
				int dot = q.IndexOf('.');
				string table = q.Substring(0, dot), name = q.Substring(dot + 1);
				if (SpecialTables.Contains(table)) continue;
				bool itemCode = name.IndexOf("PartNumber", StringComparison.OrdinalIgnoreCase) >= 0 ||
					name.IndexOf("ItemCode", StringComparison.OrdinalIgnoreCase) >= 0;
				if (!itemCode) continue;
				if (ExcludedColumnParts.Any(p => name.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0)) continue;
				yield return new Column { Table = table, Name = name };
			}
		}

		/// <summary>
		/// Views are excluded by the join on BASE TABLE, and only dbo columns are read. Only char,
		/// varchar, nchar and nvarchar columns count as text.
		/// </summary>
		private static HashSet<string> LoadColumns(SqlConnection conn, SqlTransaction tx, out HashSet<string> textColumns)
		{
			var result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			textColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			using (var cmd = new SqlCommand(@"
SELECT c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE
FROM INFORMATION_SCHEMA.COLUMNS c
JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_TYPE = 'BASE TABLE'
WHERE c.TABLE_SCHEMA = 'dbo'", conn, tx))
			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					string key = r.GetString(0) + "." + r.GetString(1);
					result.Add(key);
					string type = r.GetString(2).ToLowerInvariant();
					if (type == "nvarchar" || type == "varchar" || type == "nchar" || type == "char") textColumns.Add(key);
				}
			}
			return result;
		}

		// Unique indexes (including primary keys) as lists of column names, per table: needed so a
		// merged row can't sneak onto an existing row's key.
		private static Dictionary<string, List<List<string>>> LoadUniqueKeys(SqlConnection conn, SqlTransaction tx)
		{
			// Rows are grouped by index_id, so each unique index becomes its own column list.
			// Included columns are filtered out because they take no part in uniqueness, and
			// MoveColumn doesn't rely on column order within a list.
			var keys = new Dictionary<string, Dictionary<int, List<string>>>(StringComparer.OrdinalIgnoreCase);
			using (var cmd = new SqlCommand(@"
SELECT t.name, i.index_id, c.name
FROM sys.indexes i
JOIN sys.tables t ON t.object_id = i.object_id
JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id AND ic.is_included_column = 0
JOIN sys.columns c ON c.object_id = ic.object_id AND c.column_id = ic.column_id
WHERE i.is_unique = 1 AND SCHEMA_NAME(t.schema_id) = 'dbo'", conn, tx))
			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					string table = r.GetString(0);
					int index = r.GetInt32(1);
					if (!keys.TryGetValue(table, out var byIndex)) keys[table] = byIndex = new Dictionary<int, List<string>>();
					if (!byIndex.TryGetValue(index, out var columns)) byIndex[index] = columns = new List<string>();
					columns.Add(r.GetString(2));
				}
			}
			return keys.ToDictionary(k => k.Key, k => k.Value.Values.ToList(), StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Closing brackets are doubled so the name stays one identifier, for example a]b becomes
		/// [a]]b].
		/// </summary>
		private static string Q(string name) => "[" + name.Replace("]", "]]") + "]";

		private static SqlCommand Command(SqlConnection conn, SqlTransaction tx, string sql, string keep, string old, SqlParameter[] extra)
		{
			// Every command carries @Keep and @Old as nvarchar(255), even when its SQL uses
			// neither, and the long timeout allows large table updates.
			var cmd = new SqlCommand(sql, conn, tx) { CommandTimeout = 600 };
			cmd.Parameters.Add(new SqlParameter("@Keep", SqlDbType.NVarChar, 255) { Value = keep });
			cmd.Parameters.Add(new SqlParameter("@Old", SqlDbType.NVarChar, 255) { Value = old });
			if (extra != null) cmd.Parameters.AddRange(extra);
			return cmd;
		}

		private static int Exec(SqlConnection conn, SqlTransaction tx, string sql, string keep, string old, params SqlParameter[] extra)
		{
			using (var cmd = Command(conn, tx, sql, keep, old, extra))
			{
				int n = cmd.ExecuteNonQuery();
				// ExecuteNonQuery returns -1 for statements that report no row count, and this is
				// clamped to 0 so the totals never go down.
				return n < 0 ? 0 : n;
			}
		}

		private static object Scalar(SqlConnection conn, SqlTransaction tx, string sql, string keep, string old)
		{
			using (var cmd = Command(conn, tx, sql, keep, old, null))
			{
				object v = cmd.ExecuteScalar();
				// Both an empty result and a NULL value come back as null, so Exists is false in
				// either case.
				return v == DBNull.Value ? null : v;
			}
		}

		private static bool Exists(SqlConnection conn, SqlTransaction tx, string sql, string keep, string old)
			=> Scalar(conn, tx, sql, keep, old) != null;

		/// <summary>Returns true if the item code exists in the inventory.</summary>
		public static bool ItemExists(string connectionString, string partNumber)
		{
			// Opens its own connection without a transaction and passes the code through the @Old
			// slot. The empty keep value is never referenced by the SQL.
			using (var conn = new SqlConnection(connectionString))
			{
				conn.Open();
				return Exists(conn, null, "SELECT 1 FROM dbo.Inventory WHERE PartNumber = @Old", "", (partNumber ?? "").Trim());
			}
		}
	}
}
