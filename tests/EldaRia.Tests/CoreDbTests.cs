/*
 * Checks the core's database work end to end: the warehouse list, duplicate-key errors, identity
 * read-back and optimistic concurrency on codes, audit-trail logging, configuration reads and the
 * shared-transaction helper. Each test writes rows under unique names through a data context, the
 * library or raw ADO.NET. It then reads them back by a different path, usually a fresh context or
 * a newly opened SqlConnection, so the check covers what reached the database rather than what a
 * context has cached. The Collection attribute puts the class in xUnit's "db" collection, whose
 * tests do not run in parallel with each other. That matters where a test empties a shared table.
 */
using System;
using System.Configuration;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The core's database jobs, through the library's own calls, against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class CoreDbTests
    {
        /// <summary>
        /// Prefix plus the first 8 of the 32 hex digits of a new GUID (the "N" format has no
        /// hyphens), so "W" becomes a 9-character name. Tests filter on these names instead of
        /// counting whole tables, which keeps rows left by other runs out of the result.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and disposes it with
        /// using.
        /// </summary>
        static SqlConnection Open()
        {
            var c = new SqlConnection(DbConfig.MainConnectionString);
            c.Open();
            return c;
        }

        [Fact]
        public void GetWarehouseList_ReturnsTheWarehousesAddedThroughTheContext()
        {
            string name = Unique("W");
            // The context is disposed before the list is read, so GetWarehouseList has to find the
            // row in the database, not in this context's cache.
            using (var dc = new MelvinixDataContext())
            {
                dc.WareHouses.InsertOnSubmit(new WareHouse { WarehouseShortName = name, WareHouseName = "Stand-in store" });
                dc.SubmitChanges();
            }
            Assert.Contains(General.GetWarehouseList(), w => w.WarehouseShortName == name);
        }

        [Fact]
        public void WarehouseWithADuplicateKey_ReachesTheCallerAsError2627()
        {
            string name = Unique("D");
            using (var dc = new MelvinixDataContext())
            {
                dc.WareHouses.InsertOnSubmit(new WareHouse { WarehouseShortName = name });
                dc.SubmitChanges();
            }
            // A second context starts with an empty identity cache, so the server decides the
            // duplicate and it surfaces as a SqlException. 2627 is the server error number that
            // the test name ties to the duplicate key.
            using (var dc = new MelvinixDataContext())
            {
                dc.WareHouses.InsertOnSubmit(new WareHouse { WarehouseShortName = name });
                var e = Assert.Throws<SqlException>(() => dc.SubmitChanges());
                Assert.Equal(2627, e.Number);
            }
        }

        [Fact]
        public void Code_InsertReadsItsIdentityBack_UpdateAndDeletePassTheConcurrencyCheck()
        {
            string type = Unique("T");
            int id;
            using (var dc = new MelvinixDataContext())
            {
                var code = new Code { CodeType = type, Code1 = "A", Active = true, CoreListTarget = 12.5m };
                dc.Codes.InsertOnSubmit(code);
                // After SubmitChanges the context has written the server-assigned identity back
                // into code.ID. That is why the value is positive here although the test never set
                // it.
                dc.SubmitChanges();
                Assert.True(code.ID > 0);
                id = code.ID;

                // A second submit on the same context sends an UPDATE whose concurrency check
                // compares against the values just inserted, so it passes.
                code.CodeText = "changed";
                dc.SubmitChanges();
            }
            // A fresh context re-reads the row, showing that both the update and the 12.5 decimal
            // reached the database before the row is deleted.
            using (var dc = new MelvinixDataContext())
            {
                var code = dc.Codes.Single(c => c.ID == id);
                Assert.Equal("changed", code.CodeText);
                Assert.Equal(12.5m, code.CoreListTarget);
                dc.Codes.DeleteOnSubmit(code);
                dc.SubmitChanges();
                Assert.False(dc.Codes.Any(c => c.CodeType == type));
            }
        }

        [Fact]
        public void Code_ChangedByAnotherWriter_FailsTheConcurrencyCheck()
        {
            using (var dc = new MelvinixDataContext())
            {
                var code = new Code { CodeType = Unique("T"), Code1 = "B", Active = true };
                dc.Codes.InsertOnSubmit(code);
                dc.SubmitChanges();

                // The second context changes the row behind the first one's back, so the original
                // values the first context tracks no longer match the database.
                using (var other = new MelvinixDataContext())
                {
                    other.Codes.Single(c => c.ID == code.ID).CodeText = "theirs";
                    other.SubmitChanges();
                }

                code.CodeText = "mine";
                Assert.Throws<ChangeConflictException>(() => dc.SubmitChanges());
                // The failed update stays pending in the context. Adding the delete and submitting
                // with ContinueOnConflict therefore meets the same stale row again, and the call
                // throws once every change has been tried.
                dc.Codes.DeleteOnSubmit(code);
                Assert.Throws<ChangeConflictException>(() => dc.SubmitChanges(ConflictMode.ContinueOnConflict));
            }
        }

        [Fact]
        public void AuditTrailLog_WritesOneRowReadBackWithTypedGetters()
        {
            string user = Unique("u");
            // Log is called without any context. The raw query below reads the columns back with
            // typed getters, which pins their SQL types: an int identity, a datetime, enum names
            // stored as text and the machine's DNS host name.
            new AuditTrail().Log(DateTime.Now, user, AuditTrail.FunctionType.User, AuditTrail.ActionType.Login,
                "42", AuditTrail.ObjectType.GRV, "GRV 42", "old", "new", "test");

            using (var c = Open())
            using (var cmd = new SqlCommand("SELECT ID, DateAndTime, ActionType, ObjectType, HostName FROM AuditTrail WHERE UserName = @u", c))
            {
                cmd.Parameters.AddWithValue("@u", user);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.True(r.GetInt32(0) > 0);
                    // Duration makes the gap absolute, so a timestamp slightly ahead of or behind
                    // the local clock still falls inside the five-minute window.
                    Assert.True((DateTime.Now - r.GetDateTime(1)).Duration() < TimeSpan.FromMinutes(5));
                    Assert.Equal("Login", r.GetString(2));
                    Assert.Equal("GRV", r.GetString(3));
                    Assert.Equal(System.Net.Dns.GetHostName(), r.GetString(4));
                    // A second Read that returns false proves Log wrote exactly one row for this
                    // unique user name.
                    Assert.False(r.Read());
                }
            }
            // The same row is read once more through the context's audit-trail table, to check its
            // ObjectName mapping.
            using (var dc = new MelvinixDataContext())
                Assert.Equal("GRV 42", dc.AuditTrailTAs.Single(a => a.UserName == user).ObjectName);
        }

        [Fact]
        public void AuditTrailLog_WithANullArgument_WritesTheRowWithNull()
        {
            string user = Unique("n");
            // A null object id must be stored as SQL NULL. The query counts it with IS NULL
            // because an equality test against NULL never matches.
            new AuditTrail().Log(DateTime.Now, user, AuditTrail.FunctionType.User,
                AuditTrail.ActionType.Logout, null, AuditTrail.ObjectType.GRV, "x", "", "", "");
            using (var c = Open())
            using (var cmd = new SqlCommand("SELECT COUNT(*) FROM AuditTrail WHERE UserName = @u AND ObjectID IS NULL", c))
            {
                cmd.Parameters.AddWithValue("@u", user);
                Assert.Equal(1, (int)cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void AppConfiguration_ReadsTheSettingsAndTheDmsFlag()
        {
            Assert.Equal(DataStoreType.Database, AppConfiguration.DataStoreType);
            Assert.Equal(ConfigurationManager.AppSettings["UploadsFolder"], AppConfiguration.UploadsFolder);
            Assert.Equal(ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString,
                AppConfiguration.ConnectionString);

            using (var c = Open())
            {
                // DMSConfig is emptied so the flag reads false when there is no row. A single row
                // with EnableDMSDatabase = 1 then turns it true, and the final delete leaves the
                // table empty again for other tests.
                new SqlCommand("DELETE FROM DMSConfig", c).ExecuteNonQuery();
                Assert.False(AppConfiguration.IsDMSDatabaseEnabled());
                new SqlCommand("INSERT INTO DMSConfig (EnableDMSDatabase) VALUES (1)", c).ExecuteNonQuery();
                Assert.True(AppConfiguration.IsDMSDatabaseEnabled());
                new SqlCommand("DELETE FROM DMSConfig", c).ExecuteNonQuery();
            }
        }

        [Fact]
        public void SharedTransaction_CommitsTheWorkAndRollsItBackWhenTheWorkThrows()
        {
            string kept = Unique("K"), dropped = Unique("R");
            // count opens its own context on every call, so once the Run calls are over it sees
            // only committed rows.
            Func<string, int> count = type =>
            {
                using (var dc = new MelvinixDataContext()) return dc.Codes.Count(c => c.CodeType == type);
            };
            // insert runs on the connection that Run hands over, so its INSERT takes part in Run's
            // transaction.
            Action<SqlConnection, string> insert = (conn, type) =>
            {
                var cmd = new SqlCommand("INSERT INTO Codes (CodeType, Code, Active) VALUES (@t, 'X', 1)", conn);
                cmd.Parameters.AddWithValue("@t", type);
                cmd.ExecuteNonQuery();
            };

            using (var db = new MelvinixDataContext())
            {
                // Run opens the context's connection itself and closes it once the scope is done.
                SharedTransaction.Run(db, conn => insert(conn, kept));
                // The work inserts a row and then throws. Assert.Throws expects the same
                // InvalidOperationException back, so Run must roll back and let the exception pass
                // through.
                Assert.Throws<InvalidOperationException>(() => SharedTransaction.Run(db, conn =>
                {
                    insert(conn, dropped);
                    throw new InvalidOperationException("work failed");
                }));
            }
            // One committed row for the kept type and none for the dropped type shows the first
            // scope committed and the second rolled back.
            Assert.Equal(1, count(kept));
            Assert.Equal(0, count(dropped));
        }
    }
}
