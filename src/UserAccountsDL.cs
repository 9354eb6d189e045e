/*
 * Reads and writes user accounts, rights groups, group membership, per-user warehouse access,
 * e-mail addresses and message subscriptions in SQL Server through ADO.NET. Single-statement reads
 * and writes go through the shared Open, Query, Scalar and Execute helpers, each of which opens
 * and disposes its own connection. Multi-step writes run on one connection inside a transaction
 * and replace child rows by deleting and reinserting them. The saves and deletes for users and
 * groups call EnsureUserMaintainerRemains before they commit, so a refused change is rolled back
 * when the uncommitted transaction is disposed. Group right columns are built into SQL text only
 * after RightColumn has checked them against UserRightsCatalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace EldaRia
{
    //==========================================================================
    //  User accounts data layer
    //
    //  Plain ADO.NET over DbConfig.MainConnectionString. Covers:
    //    * UsersNew (users/salesmen/technicians).
    //    * UserRightsGroups and the vUserRights view of each user's rights.
    //    * UserGroupMembership, UserWarehouses, UserEmails and UserMessage.
    //==========================================================================
    public static class UserAccountsDL
    {
        //------------------------------ common ------------------------------

        private static SqlConnection Open()
        {
            // The caller owns the returned open connection and must dispose it; every helper below
            // wraps it in a using block.
            SqlConnection cn = new SqlConnection(DbConfig.MainConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Fills and returns a disconnected DataTable, so the connection is closed before the
        /// caller reads the rows.
        /// </summary>
        private static DataTable Query(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                // AddRange attaches the caller's parameter objects to this command, so the same
                // SqlParameter instances cannot be passed to a second command while this one holds
                // them.
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        private static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                // ExecuteScalar returns the first column of the first row, null when there are no
                // rows, and DBNull.Value when that cell is NULL; callers handle both.
                return cmd.ExecuteScalar();
            }
        }

        private static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                // Returns the affected row count reported by SQL Server.
                return cmd.ExecuteNonQuery();
            }
        }

        // Refuses a write that would leave nobody able to enable or revoke users and
        // rights. Enforced at the persistence boundary so no caller can delete or
        // demote itself into a lockout. Runs inside the same transaction as the
        // change, so a refused save rolls back cleanly.
        private static void EnsureUserMaintainerRemains(SqlConnection conn, SqlTransaction tx)
        {
            using (SqlCommand cmd = new SqlCommand(
                "SELECT COUNT(*) FROM dbo.vUserRights WHERE Active = 1 AND UserMaintenance = 1", conn, tx))
            {
                // The count sees the uncommitted writes made earlier in the same transaction, so
                // it reflects the state that Commit would make permanent.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    throw new InvalidOperationException(
                        "This change would leave no active user with the \"Maintain users and " +
                        "rights groups\" right. Nothing was saved.");
            }
        }

        /// <summary>
        /// Maps a C# null to DBNull.Value, because ADO.NET leaves a parameter with a null Value
        /// unsent, while DBNull.Value sends SQL NULL.
        /// </summary>
        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        private static string Str(DataRow row, string column)
        {
            // NULL reads as an empty string, and other values are trimmed, which strips the
            // padding that fixed-width char columns carry.
            return row.IsNull(column) ? "" : Convert.ToString(row[column]).Trim();
        }

        private static bool Bool(DataRow row, string column)
        {
            // NULL reads as false.
            return !row.IsNull(column) && Convert.ToBoolean(row[column]);
        }

        private static double Dbl(DataRow row, string column)
        {
            // NULL reads as 0.
            return row.IsNull(column) ? 0 : Convert.ToDouble(row[column]);
        }

        // Group-rights columns come from the catalogue only - this is string
        // concatenation into SQL, so nothing user-supplied may ever reach it.
        private static string RightColumn(string column)
        {
            // Only an exact, case-sensitive match on a catalogue column passes; for example
            // "UserMaintenance" becomes "[UserMaintenance]" only if the catalogue lists it with
            // that spelling.
            if (!UserRightsCatalog.All.Any(r => r.Column == column))
                throw new ArgumentException("Unknown user right: " + column);
            return "[" + column + "]";
        }

        //------------------------------ users -------------------------------

        public static DataTable GetUsers(bool active)
        {
            // FullName joins first name and surname and trims the result, so a user with only a
            // surname gets no leading space. Groups concatenates the names with ", " through FOR
            // XML PATH, and STUFF then removes the first two characters: groups Admin and Sales
            // give ", Admin, Sales" and then "Admin, Sales". TYPE with .value() turns the XML back
            // into plain text so characters such as & are not left escaped. A user with no groups
            // gets NULL.
            return Query(@"
SELECT u.UserID, u.Username,
       LTRIM(RTRIM(ISNULL(u.Firstname,'') + ' ' + ISNULL(u.Surname,''))) AS FullName,
       u.Active,
       STUFF((SELECT ', ' + g.GroupName
              FROM dbo.UserGroupMembership m JOIN dbo.UserRightsGroups g ON g.GroupID = m.GroupID
              WHERE m.UserID = u.UserID ORDER BY g.GroupName
              FOR XML PATH(''), TYPE).value('.', 'nvarchar(max)'), 1, 2, '') AS Groups
FROM dbo.UsersNew u
WHERE u.Active = @Active
ORDER BY u.Username",
                P("@Active", active));
        }

        public static UserAccount GetUser(int userId)
        {
            // Returns null when no row has the ID; otherwise it maps every column through the
            // null-tolerant helpers.
            DataTable dt = Query("SELECT * FROM dbo.UsersNew WHERE UserID = @UserID", P("@UserID", userId));
            if (dt.Rows.Count == 0) return null;
            DataRow r = dt.Rows[0];
            // Notes is left untrimmed so the line breaks that AddNote puts between entries are
            // kept.
            return new UserAccount
            {
                UserID = Convert.ToInt32(r["UserID"]),
                Username = Str(r, "Username"),
                Password = Str(r, "Password"),
                SuperPassword = Str(r, "SuperPassword"),
                FACPassword = Str(r, "FACPassword"),
                Title = Str(r, "Title"),
                Initial = Str(r, "Initial"),
                Firstname = Str(r, "Firstname"),
                Surname = Str(r, "Surname"),
                EMail = Str(r, "EMail"),
                CellNumber = Str(r, "CellNumber"),
                Active = Bool(r, "Active"),
                Notes = r.IsNull("Notes") ? "" : Convert.ToString(r["Notes"]),
                TechniciansCost = Dbl(r, "TechniciansCost"),
                DefaultWarehouse = Str(r, "DefaultWarehouse"),
                Technician = Bool(r, "Technician"),
                Salesman = Bool(r, "Salesman"),
                ExternalSalesman = Bool(r, "ExternalSalesman"),
                POSOnly = Bool(r, "POSOnly"),
                EnableCommStruct = Bool(r, "EnableCommStruct"),
                CommissionPerc = Dbl(r, "CommissionPerc"),
                SalesTarget1 = Dbl(r, "SalesTarget1"),
                SalesTarget2 = Dbl(r, "SalesTarget2"),
                SalesTarget3 = Dbl(r, "SalesTarget3"),
                CommissionPerc1 = Dbl(r, "CommissionPerc1"),
                CommissionPerc2 = Dbl(r, "CommissionPerc2"),
                CommissionPerc3 = Dbl(r, "CommissionPerc3"),
                LastCommPaid = r.IsNull("LastCommPaid") ? (DateTime?)null : Convert.ToDateTime(r["LastCommPaid"])
            };
        }

        /// <summary>
        /// Pass the edited user's own ID as exceptUserId so that the user's own row does not count
        /// as a clash when the username is unchanged.
        /// </summary>
        public static bool UsernameExists(string username, int exceptUserId)
        {
            // The name is trimmed here the same way SaveUser trims it before storing it, so both
            // compare the same text.
            object n = Scalar("SELECT COUNT(*) FROM dbo.UsersNew WHERE Username = @Username AND UserID <> @UserID",
                P("@Username", username.Trim()), P("@UserID", exceptUserId));
            return Convert.ToInt32(n) > 0;
        }

        /// <summary>Inserts (UserID = 0) or updates a user; returns the user's ID.</summary>
        public static int SaveUser(UserAccount u, IEnumerable<int> groupIds, IDictionary<string, bool> warehouses)
        {
            // The user row, the memberships, the warehouses and the maintainer check all share
            // this one connection and transaction; an exception at any step leaves the transaction
            // uncommitted, and disposing it rolls back every step.
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                // One command is reused for every statement; Transaction must be set because SQL
                // Server rejects a command that runs on a connection with a pending local
                // transaction unless the command is enlisted in that transaction.
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = tx;
                cmd.Parameters.AddRange(new[]
                {
                    P("@UserID", u.UserID), P("@Username", u.Username.Trim()), P("@Password", u.Password),
                    P("@SuperPassword", u.SuperPassword), P("@FACPassword", u.FACPassword),
                    P("@Title", u.Title), P("@Initial", u.Initial), P("@Firstname", u.Firstname),
                    P("@Surname", u.Surname), P("@EMail", u.EMail), P("@CellNumber", u.CellNumber),
                    P("@Active", u.Active), P("@Notes", u.Notes), P("@TechniciansCost", u.TechniciansCost),
                    P("@DefaultWarehouse", u.DefaultWarehouse), P("@Technician", u.Technician),
                    P("@Salesman", u.Salesman), P("@ExternalSalesman", u.ExternalSalesman),
                    P("@POSOnly", u.POSOnly), P("@EnableCommStruct", u.EnableCommStruct),
                    P("@CommissionPerc", u.CommissionPerc),
                    P("@SalesTarget1", u.SalesTarget1), P("@SalesTarget2", u.SalesTarget2), P("@SalesTarget3", u.SalesTarget3),
                    P("@CommissionPerc1", u.CommissionPerc1), P("@CommissionPerc2", u.CommissionPerc2),
                    P("@CommissionPerc3", u.CommissionPerc3),
                    P("@LastCommPaid", u.LastCommPaid)
                });

                // A UserID of 0 marks a new user: SCOPE_IDENTITY returns the identity created by
                // this INSERT, and that ID is written back into u so that the membership and
                // warehouse rows below use it.
                if (u.UserID == 0)
                {
                    cmd.CommandText = @"
INSERT INTO dbo.UsersNew (Username, Password, SuperPassword, FACPassword, Title, Initial, Firstname, Surname, EMail,
    CellNumber, Active, Notes, TechniciansCost, DefaultWarehouse, Technician, Salesman, ExternalSalesman, POSOnly,
    EnableCommStruct, CommissionPerc, SalesTarget1, SalesTarget2, SalesTarget3, CommissionPerc1, CommissionPerc2,
    CommissionPerc3, LastCommPaid)
VALUES (@Username, @Password, @SuperPassword, @FACPassword, @Title, @Initial, @Firstname, @Surname, @EMail,
    @CellNumber, @Active, @Notes, @TechniciansCost, @DefaultWarehouse, @Technician, @Salesman, @ExternalSalesman, @POSOnly,
    @EnableCommStruct, @CommissionPerc, @SalesTarget1, @SalesTarget2, @SalesTarget3, @CommissionPerc1, @CommissionPerc2,
    @CommissionPerc3, @LastCommPaid);
SELECT CAST(SCOPE_IDENTITY() AS int);";
                    u.UserID = (int)cmd.ExecuteScalar();
                }
                else
                {
                    cmd.CommandText = @"
UPDATE dbo.UsersNew SET Username = @Username, Password = @Password, SuperPassword = @SuperPassword,
    FACPassword = @FACPassword, Title = @Title, Initial = @Initial, Firstname = @Firstname, Surname = @Surname,
    EMail = @EMail, CellNumber = @CellNumber, Active = @Active, Notes = @Notes, TechniciansCost = @TechniciansCost,
    DefaultWarehouse = @DefaultWarehouse, Technician = @Technician, Salesman = @Salesman,
    ExternalSalesman = @ExternalSalesman, POSOnly = @POSOnly, EnableCommStruct = @EnableCommStruct,
    CommissionPerc = @CommissionPerc, SalesTarget1 = @SalesTarget1, SalesTarget2 = @SalesTarget2,
    SalesTarget3 = @SalesTarget3, CommissionPerc1 = @CommissionPerc1, CommissionPerc2 = @CommissionPerc2,
    CommissionPerc3 = @CommissionPerc3, LastCommPaid = @LastCommPaid
WHERE UserID = @UserID;";
                    cmd.ExecuteNonQuery();
                }

                // group memberships
                cmd.Parameters.Clear();
                cmd.Parameters.Add(P("@UserID", u.UserID));
                // Membership is replaced wholesale. An empty groupIds leaves the user in no group,
                // and Distinct prevents duplicate (UserID, GroupID) rows when the caller repeats
                // an ID.
                cmd.CommandText = "DELETE FROM dbo.UserGroupMembership WHERE UserID = @UserID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO dbo.UserGroupMembership (UserID, GroupID) VALUES (@UserID, @GroupID)";
                // One typed parameter is created once and reassigned for each group, so the loop
                // changes only its Value.
                SqlParameter pG = cmd.Parameters.Add("@GroupID", SqlDbType.Int);
                foreach (int gid in groupIds.Distinct())
                {
                    pG.Value = gid;
                    cmd.ExecuteNonQuery();
                }

                // warehouses (only when the caller supplied the list)
                if (warehouses != null)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(P("@UserID", u.UserID));
                    // The trimmed username is stored in [User] next to UserID, matching the form
                    // used for the UsersNew row.
                    cmd.Parameters.Add(P("@User", u.Username.Trim()));
                    cmd.CommandText = "DELETE FROM dbo.UserWarehouses WHERE UserID = @UserID";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO dbo.UserWarehouses (UserID, [User], WarehouseShortName, Active) VALUES (@UserID, @User, @Warehouse, @Active)";
                    SqlParameter pW = cmd.Parameters.Add("@Warehouse", SqlDbType.NVarChar, 50);
                    SqlParameter pA = cmd.Parameters.Add("@Active", SqlDbType.Int);
                    foreach (KeyValuePair<string, bool> w in warehouses)
                    {
                        pW.Value = w.Key;
                        // Access is stored as an int, so true is written as 1 and false as 0;
                        // GetUserWarehouses reads any non-zero value as allowed.
                        pA.Value = w.Value ? 1 : 0;
                        cmd.ExecuteNonQuery();
                    }
                }

                // The check runs after all the writes, so it sees the user's new Active flag and
                // group memberships; demoting or deactivating the last maintainer throws here
                // before Commit.
                EnsureUserMaintainerRemains(cn, tx);
                tx.Commit();
                return u.UserID;
            }
        }

        /// <summary>
        /// Deletes a user together with the user's warehouse, message and e-mail rows,
        /// in one transaction.
        /// </summary>
        public static void DeleteUser(int userId)
        {
            // The child rows are deleted before the UsersNew row, and all four statements run as
            // one batch in the transaction, so a refused check also restores them.
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                using (SqlCommand cmd = new SqlCommand(@"
DELETE FROM dbo.UserWarehouses WHERE UserID = @UserID;
DELETE FROM dbo.UserMessage WHERE UserID = @UserID;
DELETE FROM dbo.UserEmails WHERE UserID = @UserID;
DELETE FROM dbo.UsersNew WHERE UserID = @UserID;", cn, tx))
                {
                    cmd.Parameters.Add(P("@UserID", userId));
                    cmd.ExecuteNonQuery();
                    EnsureUserMaintainerRemains(cn, tx);
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// Users that no transaction column anywhere references. Columns are listed by
        /// name in UserTransactionColumns; COL_LENGTH skips the ones that don't exist.
        /// </summary>
        public static DataTable GetUsersWithoutTransactions()
        {
            // Builds one T-SQL batch: for each listed column that exists, a " UNION SELECT" of its
            // trimmed, non-null values is appended to @sql. COL_LENGTH returns NULL for a missing
            // table or column, so a database without one of them still runs.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SET NOCOUNT ON;");
            sb.AppendLine("DECLARE @sql nvarchar(max) = N'';");
            foreach (string[] tc in UserTransactionColumns)
            {
                // Table and column names are formatted straight into the SQL text and bracketed,
                // so only the constants in UserTransactionColumns may be used here. The cast and
                // the COLLATE DATABASE_DEFAULT give every branch one type and one collation, so
                // the UNION and the later comparison with #Used do not fail on a collation
                // conflict.
                sb.AppendFormat("IF COL_LENGTH(N'dbo.{0}', N'{1}') IS NOT NULL SET @sql += N' UNION SELECT LTRIM(RTRIM(CAST([{1}] AS nvarchar(100)))) COLLATE DATABASE_DEFAULT FROM dbo.[{0}] WHERE [{1}] IS NOT NULL';", tc[0], tc[1]);
                sb.AppendLine();
            }
            // STUFF(@sql, 1, 7, N'') removes the leading " UNION " (seven characters), so the list
            // becomes a valid UNION of SELECTs. UNION removes duplicates, which the PRIMARY KEY on
            // #Used requires. When no column exists @sql stays empty, #Used stays empty and every
            // user is returned. The outer NOT EXISTS compares trimmed usernames under the same
            // collation.
            sb.AppendLine(@"
CREATE TABLE #Used (Username nvarchar(100) COLLATE DATABASE_DEFAULT PRIMARY KEY);
IF LEN(@sql) > 0
BEGIN
    SET @sql = N'INSERT INTO #Used (Username) SELECT u FROM (' + STUFF(@sql, 1, 7, N'') + N') x(u) WHERE u <> N''''';
    EXEC sp_executesql @sql;
END
SELECT u.UserID, u.Username,
       LTRIM(RTRIM(ISNULL(u.Firstname,'') + ' ' + ISNULL(u.Surname,''))) AS FullName,
       u.Active
FROM dbo.UsersNew u
WHERE NOT EXISTS (SELECT 1 FROM #Used x WHERE x.Username = LTRIM(RTRIM(u.Username)) COLLATE DATABASE_DEFAULT)
ORDER BY u.Username;");

            using (SqlConnection cn = Open())
            using (SqlCommand cmd = new SqlCommand(sb.ToString(), cn))
            {
                // The timeout is 600 seconds because the batch scans every listed transaction
                // table.
                cmd.CommandTimeout = 600;
                DataTable dt = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        /// <summary>Deletes users by ID in one transaction.</summary>
        public static void DeleteUsers(IEnumerable<int> userIds)
        {
            // Every ID is deleted in one transaction, so one failure or a refused check undoes the
            // whole batch.
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                foreach (int userId in userIds)
                {
                    // Each ID gets its own command so that @UserID can be bound afresh; the
                    // statements match DeleteUser.
                    using (SqlCommand cmd = new SqlCommand(@"
DELETE FROM dbo.UserWarehouses WHERE UserID = @UserID;
DELETE FROM dbo.UserMessage WHERE UserID = @UserID;
DELETE FROM dbo.UserEmails WHERE UserID = @UserID;
DELETE FROM dbo.UsersNew WHERE UserID = @UserID;", cn, tx))
                    {
                        cmd.Parameters.Add(P("@UserID", userId));
                        cmd.ExecuteNonQuery();
                    }
                }
                // Checked once for the whole batch.
                EnsureUserMaintainerRemains(cn, tx);
                tx.Commit();
            }
        }

        /// <summary>Prepends a timestamped note line and returns the updated notes.</summary>
        public static string AddNote(int userId, string author, string note)
        {
            // The line has the form "yyyy-MM-dd HH:mm: AUTHOR : note" in local time, with the
            // author upper-cased and a null author giving no name; for example author "admin"
            // gives "...: ADMIN : note".
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm") + ": " + (author ?? "").ToUpper() + " : " + note;
            // The new line goes in front of the old notes, separated by CR LF, so the newest entry
            // comes first. OUTPUT inserted.Notes returns the updated text in the same round trip.
            // When no row matches there is no output row, and Convert.ToString of the null result
            // gives an empty string.
            return Convert.ToString(Scalar(@"
UPDATE dbo.UsersNew
SET Notes = @Line + CHAR(13) + CHAR(10) + ISNULL(Notes, '')
OUTPUT inserted.Notes
WHERE UserID = @UserID", P("@UserID", userId), P("@Line", line)));
        }

        //------------------------------ rights ------------------------------

        public static string GetPassword(string username)
        {
            // No matching user (null) and a NULL column (DBNull) both come back as an empty
            // string.
            object v = Scalar("SELECT Password FROM dbo.UsersNew WHERE Username = @Username", P("@Username", username));
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v);
        }

        /// <summary>The user's supervisor password.</summary>
        public static string GetSupervisorPassword(string username)
        {
            // The lookup is by username, with the same handling of no row and NULL as GetPassword.
            object v = Scalar("SELECT SuperPassword FROM dbo.UsersNew WHERE Username = @Username", P("@Username", username));
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v);
        }

        public static void UpdatePassword(string username, string newPassword)
        {
            // Updates every row with this username and writes the value exactly as given.
            Execute("UPDATE dbo.UsersNew SET Password = @Password WHERE Username = @Username",
                P("@Password", newPassword), P("@Username", username));
        }

        /// <summary>
        /// The user's row from vUserRights, or null when there is none.
        /// </summary>
        public static DataRow GetEffectiveRights(int userId)
        {
            // Only the first row is returned if the view yields more than one for the ID.
            DataTable dt = Query("SELECT * FROM dbo.vUserRights WHERE UserID = @UserID", P("@UserID", userId));
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Same as the ID overload, but matched on Username.
        /// </summary>
        public static DataRow GetEffectiveRights(string username)
        {
            DataTable dt = Query("SELECT * FROM dbo.vUserRights WHERE Username = @Username", P("@Username", username));
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public static DataTable GetGroups()
        {
            // Members counts membership rows per group through a correlated subquery, so a group
            // with no members shows 0.
            return Query(@"
SELECT g.GroupID, g.GroupName, g.Description,
       (SELECT COUNT(*) FROM dbo.UserGroupMembership m WHERE m.GroupID = g.GroupID) AS Members
FROM dbo.UserRightsGroups g
ORDER BY g.GroupName");
        }

        public static List<int> GetUserGroupIds(int userId)
        {
            // Returns the IDs in no guaranteed order, because the query has no ORDER BY.
            return Query("SELECT GroupID FROM dbo.UserGroupMembership WHERE UserID = @UserID", P("@UserID", userId))
                .AsEnumerable().Select(r => Convert.ToInt32(r["GroupID"])).ToList();
        }

        public static List<int> GetGroupMemberIds(int groupId)
        {
            return Query("SELECT UserID FROM dbo.UserGroupMembership WHERE GroupID = @GroupID", P("@GroupID", groupId))
                .AsEnumerable().Select(r => Convert.ToInt32(r["UserID"])).ToList();
        }

        /// <summary>All right columns of one group - missing/null values read as 0.</summary>
        public static Dictionary<string, int> GetGroupRights(int groupId)
        {
            // Every catalogue column gets an entry: a missing group, a column that is absent from
            // the table or a NULL value all give 0. An Access right stored as bit converts to 0 or
            // 1.
            DataTable dt = Query("SELECT * FROM dbo.UserRightsGroups WHERE GroupID = @GroupID", P("@GroupID", groupId));
            var result = new Dictionary<string, int>();
            foreach (UserRightDef r in UserRightsCatalog.All)
            {
                int v = 0;
                if (dt.Rows.Count > 0 && dt.Columns.Contains(r.Column) && !dt.Rows[0].IsNull(r.Column))
                    v = Convert.ToInt32(dt.Rows[0][r.Column]);
                result[r.Column] = v;
            }
            return result;
        }

        /// <summary>
        /// As in UsernameExists, pass the group's own ID so that a rename check ignores the group's
        /// own row.
        /// </summary>
        public static bool GroupNameExists(string name, int exceptGroupId)
        {
            object n = Scalar("SELECT COUNT(*) FROM dbo.UserRightsGroups WHERE GroupName = @Name AND GroupID <> @GroupID",
                P("@Name", name.Trim()), P("@GroupID", exceptGroupId));
            return Convert.ToInt32(n) > 0;
        }

        /// <summary>Inserts (GroupID = 0) or updates a group; with memberIds it also rewrites membership.</summary>
        public static int SaveGroup(int groupId, string name, string description,
            IDictionary<string, int> rights, IEnumerable<int> memberIds)
        {
            // The catalogue is copied to a list once, so the @r parameters and the column lists
            // built below use the same order and index i always pairs a column with its value.
            List<UserRightDef> defs = UserRightsCatalog.All.ToList();
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = tx;
                cmd.Parameters.Add(P("@GroupID", groupId));
                cmd.Parameters.Add(P("@Name", name.Trim()));
                cmd.Parameters.Add(P("@Description", description));
                for (int i = 0; i < defs.Count; i++)
                {
                    // A right missing from the dictionary leaves v at 0, because TryGetValue sets
                    // the out value to default on a miss.
                    int v; rights.TryGetValue(defs[i].Column, out v);
                    // Access rights are sent as bit, and any non-zero value becomes true. Other
                    // kinds are sent as int and clamped at 0, so -3 is stored as 0 and 5 stays 5.
                    if (defs[i].Kind == UserRightKind.Access)
                        cmd.Parameters.Add("@r" + i, SqlDbType.Bit).Value = v != 0;
                    else
                        cmd.Parameters.Add("@r" + i, SqlDbType.Int).Value = Math.Max(0, v);
                }

                // A GroupID of 0 inserts a new group and takes its ID from SCOPE_IDENTITY; the
                // returned ID is then used for membership.
                if (groupId == 0)
                {
                    cmd.CommandText = "INSERT INTO dbo.UserRightsGroups (GroupName, Description, "
                        + string.Join(", ", defs.Select(d => RightColumn(d.Column))) + ") VALUES (@Name, @Description, "
                        + string.Join(", ", defs.Select((d, i) => "@r" + i))
                        + "); SELECT CAST(SCOPE_IDENTITY() AS int);";
                    groupId = (int)cmd.ExecuteScalar();
                }
                else
                {
                    // Every catalogue column is written, so any right that the caller omitted is
                    // reset to 0 or false.
                    cmd.CommandText = "UPDATE dbo.UserRightsGroups SET GroupName = @Name, Description = @Description, "
                        + string.Join(", ", defs.Select((d, i) => RightColumn(d.Column) + " = @r" + i))
                        + " WHERE GroupID = @GroupID";
                    cmd.ExecuteNonQuery();
                }

                // A null memberIds keeps the current members; a non-null list, even an empty one,
                // replaces them all, and Distinct drops repeated IDs.
                if (memberIds != null)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(P("@GroupID", groupId));
                    cmd.CommandText = "DELETE FROM dbo.UserGroupMembership WHERE GroupID = @GroupID";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO dbo.UserGroupMembership (UserID, GroupID) VALUES (@UserID, @GroupID)";
                    SqlParameter pU = cmd.Parameters.Add("@UserID", SqlDbType.Int);
                    foreach (int uid in memberIds.Distinct())
                    {
                        pU.Value = uid;
                        cmd.ExecuteNonQuery();
                    }
                }

                // Runs after the rights and the membership are both written, so removing the
                // maintenance right or the last maintaining member is refused as a unit.
                EnsureUserMaintainerRemains(cn, tx);
                tx.Commit();
                return groupId;
            }
        }

        public static void DeleteGroup(int groupId)
        {
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                // The check afterwards refuses deleting the only group that grants the maintenance
                // right to an active user.
                using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.UserRightsGroups WHERE GroupID = @GroupID", cn, tx))
                {
                    cmd.Parameters.Add(P("@GroupID", groupId));
                    cmd.ExecuteNonQuery();
                    EnsureUserMaintainerRemains(cn, tx);
                    tx.Commit();
                }
            }
        }

        //---------------------------- warehouses ----------------------------

        public static List<string> GetWarehouseNames()
        {
            // Names are trimmed so that they match the trimmed keys used by GetUserWarehouses and
            // the values the caller passes back to SaveUser.
            return Query("SELECT WarehouseShortName FROM dbo.WareHouse ORDER BY WarehouseShortName")
                .AsEnumerable().Select(r => Convert.ToString(r[0]).Trim()).ToList();
        }

        /// <summary>warehouse -> allowed, from UserWarehouses</summary>
        public static Dictionary<string, bool> GetUserWarehouses(int userId)
        {
            // Keys compare case-insensitively, and a warehouse listed twice is allowed if any of
            // its rows is active: rows ("Main", 0) and ("MAIN", 1) give one key, "Main", set to
            // true.
            var result = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Query("SELECT WarehouseShortName, Active FROM dbo.UserWarehouses WHERE UserID = @UserID",
                P("@UserID", userId)).Rows)
            {
                string w = Convert.ToString(r["WarehouseShortName"]).Trim();
                bool allowed = !r.IsNull("Active") && Convert.ToInt32(r["Active"]) != 0;
                result[w] = allowed || (result.ContainsKey(w) && result[w]);
            }
            return result;
        }

        //----------------------------- emails -------------------------------

        public static List<string> GetUserEmails(int userId)
        {
            // Returns the addresses in insertion order, because ID increases with each insert.
            return Query("SELECT UserEmail FROM dbo.UserEmails WHERE UserID = @UserID ORDER BY ID", P("@UserID", userId))
                .AsEnumerable().Select(r => Convert.ToString(r[0])).ToList();
        }

        public static void SaveUserEmails(int userId, IEnumerable<string> emails)
        {
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                // The user's e-mail list is replaced wholesale inside one transaction.
                using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.UserEmails WHERE UserID = @UserID", cn, tx))
                {
                    cmd.Parameters.Add(P("@UserID", userId));
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO dbo.UserEmails (UserID, UserEmail) VALUES (@UserID, @Email)";
                    // A size of -1 declares nvarchar(max).
                    SqlParameter pE = cmd.Parameters.Add("@Email", SqlDbType.NVarChar, -1);
                    // Input is trimmed, blank or null entries are dropped and duplicates are
                    // removed ignoring case, keeping the first spelling; for example " a@x ",
                    // "A@X" and "" store only "a@x".
                    foreach (string e in emails.Select(x => (x ?? "").Trim()).Where(x => x.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase))
                    {
                        pE.Value = e;
                        cmd.ExecuteNonQuery();
                    }
                    tx.Commit();
                }
            }
        }

        //-------------------------- message alerts --------------------------

        /// <summary>
        /// All message classes from MessageClass, with "Subscribed" set where the
        /// user has a UserMessage row for the class's ID.
        /// </summary>
        public static DataTable GetMessageSubscriptions(int userId)
        {
            // Returns every message class, whether or not the user subscribes to it, with
            // Subscribed set to 1 where a UserMessage row links this user to the class ID.
            return Query(@"
SELECT mc.ID, mc.MessageClass,
       CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.UserMessage um WHERE um.UserID = @UserID AND um.MessageID = mc.ID) THEN 1 ELSE 0 END AS bit) AS Subscribed
FROM dbo.MessageClass mc
ORDER BY mc.MessageClass", P("@UserID", userId));
        }

        /// <summary>
        /// Replaces all of the user's subscriptions with the given pairs, keyed by class ID, with
        /// the class name stored next to it.
        /// </summary>
        public static void SaveMessageSubscriptions(int userId, IEnumerable<KeyValuePair<int, string>> subscribed)
        {
            using (SqlConnection cn = Open())
            using (SqlTransaction tx = cn.BeginTransaction())
            {
                using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.UserMessage WHERE UserID = @UserID", cn, tx))
                {
                    cmd.Parameters.Add(P("@UserID", userId));
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO dbo.UserMessage (UserID, MessageID, MessageClass) VALUES (@UserID, @MessageID, @MessageClass)";
                    SqlParameter pI = cmd.Parameters.Add("@MessageID", SqlDbType.Int);
                    SqlParameter pC = cmd.Parameters.Add("@MessageClass", SqlDbType.NVarChar, 255);
                    foreach (KeyValuePair<int, string> m in subscribed)
                    {
                        pI.Value = m.Key;
                        // A null class name is stored as an empty string.
                        pC.Value = m.Value ?? "";
                        cmd.ExecuteNonQuery();
                    }
                    tx.Commit();
                }
            }
        }

        // Every transaction column that holds a username, as { table, column }.
        private static readonly string[][] UserTransactionColumns =
        {
            new[] { "InvoiceHeader", "User" },
            new[] { "InvoiceHeader", "Salesman" },
            new[] { "QuoteHeader", "User" },
            new[] { "QuoteHeader", "Salesman" },
            new[] { "CreditNoteHeader", "User" },
            new[] { "CreditNoteHeader", "Salesman" },
            new[] { "CreditExchangeHeader", "UserName" },
            new[] { "CreditExchangeHeader", "Salesman" },
            new[] { "Payment", "User" },
            new[] { "OrderHeader", "User" },
            new[] { "GRVHeader", "User" },
            new[] { "CCVHeader", "User" },
            new[] { "InventoryTransaction", "User" },
            new[] { "SerialTransaction", "User" },
            new[] { "InventoryImpCostHistory", "UserName" },
            new[] { "IWTHeader", "UserName" },
            new[] { "TransfersIBTHeader", "UserName" },
            new[] { "ServiceDocket", "UserName" },
            new[] { "JobCard", "CreateUser" },
            new[] { "JobCard", "Technician" },
            new[] { "CashUpReconNoPMRecord", "UserName" },
        };
    }
}
