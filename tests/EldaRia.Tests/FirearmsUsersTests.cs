/*
 * Tests licence notices, the user-rights catalogue and the network helpers in memory, then drives
 * the firearms register, auctions, code figures, shop settings, user accounts, printers, modules
 * and training bookings against a SQL Server database. The database classes carry
 * [Collection("db")], so xUnit runs them one after another rather than in parallel. Each test
 * gives its rows GUID-based keys from Unique, so runs can share one database without clashing.
 * Setup goes in through raw SQL (Exec) or the LINQ to SQL data context, and results are read back
 * through fresh contexts or the lookups under test. Some tests change static AppSession fields or
 * the shared LicenseManager.Current.Disabled set, and later tests see those changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EldaRia;
using EldaRia.Licensing;
using Xunit;

namespace EldaRia.Tests
{
    public class LicenceNoticeTests
    {
        /// <summary>
        /// Builds a LicenseInfo in which only Status varies. The stage name, message and both UTC
        /// instants stay fixed, with the grace instant a month after the issue instant, so every
        /// test has a grace date for the notice text.
        /// </summary>
        static LicenseInfo Info(string status) => new LicenseInfo
        {
            Status = status, StageName = "Final reminder", Message = "Pay now",
            IssuedUtc = new DateTime(2026, 1, 5, 12, 0, 0, DateTimeKind.Utc),
            GraceUntilUtc = new DateTime(2026, 2, 5, 12, 0, 0, DateTimeKind.Utc)
        };

        [Fact]
        public void OverdueAccountTitlesTheNoticeWithItsStageAndMessage()
        {
            // With Phase None, the Overdue status alone raises a notice, and the title and text
            // come straight from StageName and Message rather than from fixed wording.
            var state = new LicenseState { Phase = LicensePhase.None, Info = Info("Overdue") };
            Assert.True(state.HasNotice);
            Assert.Equal("Final reminder", state.NoticeTitle);
            Assert.Equal("Pay now", state.NoticeText);
        }

        [Fact]
        public void UnverifiedWarnsOfTheGraceDateAndLapsedDoesNot()
        {
            // Unverified and Lapsed each get a fixed title whatever the Info status is. Only the
            // Unverified text carries the switch-off sentence, so Lapsed is checked by its
            // absence.
            var unverified = new LicenseState { Phase = LicensePhase.Unverified, Info = Info("Current") };
            Assert.True(unverified.HasNotice);
            Assert.Equal("License check outstanding", unverified.NoticeTitle);
            Assert.Contains("will be switched off on", unverified.NoticeText);

            var lapsed = new LicenseState { Phase = LicensePhase.Lapsed, Info = Info("Current") };
            Assert.Equal("License could not be renewed", lapsed.NoticeTitle);
            Assert.DoesNotContain("will be switched off on", lapsed.NoticeText);
        }

        [Fact]
        public void NoLicenceInformationGivesNoNoticeAndSwitchesNothingOff()
        {
            // With neither a phase nor an Info there is no notice, and NoticeText is an empty
            // string rather than null. The static LicenseManager also reports the Stock module as
            // not disabled.
            var state = new LicenseState { Phase = LicensePhase.None };
            Assert.False(state.HasNotice);
            Assert.Equal("", state.NoticeText);
            Assert.False(LicenseManager.IsModuleDisabled("Stock"));
        }
    }

    public class UserRightsCatalogTests
    {
        [Fact]
        public void CatalogueKeysAreUniqueAndEachCategoryStandsTogether()
        {
            // Column is the dictionary key when group rights are built from the catalogue, and
            // ToDictionary throws on a repeated key. The check compares the entry count with the
            // count of distinct columns.
            var all = UserRightsCatalog.All;
            Assert.Equal(all.Count, all.Select(d => d.Column).Distinct().Count());
            // The indexed Where keeps each category that starts a new run. Categories A, A, B, B,
            // A give the runs A, B, A, whose distinct count of 2 differs from 3, so the test
            // fails. A, A, B, B gives A, B and passes.
            var runs = all.Select(d => d.Category).Where((c, i) => i == 0 || all[i - 1].Category != c).ToList();
            Assert.Equal(runs.Count, runs.Distinct().Count());
            // At least one entry must be a Limit, the kind that the group-rights test leaves out
            // when it sets every other right to 1.
            Assert.Contains(all, d => d.Kind == UserRightKind.Limit);
        }
    }

    public class NetworkTests
    {
        [Fact]
        public void ConnectionStringDataSourceIsRewrittenToTheResolvedAddress()
        {
            IPAddress ip;
            // A literal address resolves to itself, so no DNS lookup decides the result.
            // BuildConnectionString then swaps only the host inside Data Source and keeps the
            // ",1433" port and every other key as written.
            Assert.True(NETDNS.GetResolvedConnecionIPAddress("127.0.0.1", out ip));
            string rewritten = NETDNS.BuildConnectionString("Data Source=dbhost,1433;Initial Catalog=NewDataSQL;User ID=sa", ip);
            Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=NewDataSQL;User ID=sa", rewritten);
            // A Data Source with no ",port" part makes BuildConnectionString throw
            // IndexOutOfRangeException, and the test expects exactly that.
            Assert.Throws<IndexOutOfRangeException>(() => NETDNS.BuildConnectionString("Data Source=dbhost;User ID=sa", ip));
        }

        [Fact]
        public void OpenAndClosedPortsAreToldApart()
        {
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint once Start has bound it, so the test never needs a fixed port to be
            // free.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                // While the listener runs, both checks must see the port as reachable. The finally
                // stops the listener even if an assert fails, and after that PingHost must report
                // false.
                Assert.True(NETDNS.IsServerOpen("127.0.0.1", port));
                Assert.True(NETDNS.PingHost("127.0.0.1", port));
            }
            finally { listener.Stop(); }
            Assert.False(NETDNS.PingHost("127.0.0.1", port));
        }

        [Fact]
        public void InternetConnectionFollowsTheMachinesDefaultRoute()
        {
            // Reads the Linux routing table and skips its header row. A default route is a line
            // whose interface is not loopback, whose destination field is 00000000 and whose hex
            // flags have bit 1 (route up) set; for example, flags 0003 give 3 & 1 = 1. The file
            // exists only on Linux, so elsewhere the read throws and the test fails.
            bool defaultRoute = File.ReadAllLines("/proc/net/route").Skip(1)
                .Select(l => l.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Any(f => f.Length > 3 && f[0] != "lo" && f[1] == "00000000" && (Convert.ToInt32(f[3], 16) & 1) == 1);
            Assert.Equal(defaultRoute, NETDNS.CheckInternetConnection());
        }
    }
}

namespace EldaRia.Tests
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    /// <summary>The firearms register, settings, users and modules, against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class FirearmsUsersDbTests
    {
        /// <summary>
        /// Appends the first eight hex digits of a new GUID, for example "SN" followed by eight
        /// characters, so serials, register numbers and user names from different tests and
        /// repeated runs don't collide in the shared database.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Runs one statement on its own connection to the main database. Parameters are attached
        /// before Open, and the using blocks dispose the command and the connection even when the
        /// statement throws.
        /// </summary>
        static void Exec(string sql, params SqlParameter[] ps)
        {
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            using (var cmd = new SqlCommand(sql, c))
            {
                cmd.Parameters.AddRange(ps);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Registers a rifle with fixed supplier, warehouse and calibre data through the LINQ path,
        /// and fails the test at once if the insert reports false. It returns the ID looked up by
        /// serial and register number together.
        /// </summary>
        static int Register(string serial, string reg)
        {
            Assert.True(FirearmsLINQ.InsertFirearmRegister(reg, "Supplier One", "1 Main Rd", "800101", serial, "HQ", false, false,
                "RIFLE", ".308", "M1", "PI1", "BOLT", 308, null, null, null, null, null, "S001"));
            return FirearmsDL.GetFARegID(serial, reg);
        }


        /// <summary>
        /// Writes an active salesman straight into the older Users table, which the conversion
        /// tests then read. The maintainer argument sets UserMaintenance, the right those tests
        /// check after conversion.
        /// </summary>
        static void LegacyUser(string name, string password, bool maintainer = false)
        {
            using (var dc = new MelvinixDataContext())
            {
                dc.Users.InsertOnSubmit(TestRows.Filled(new User { Username = name, Password = password, Active = true, Salesman = true, UserMaintenance = maintainer }));
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Opens a new data context for each read, so the row reflects what the code under test
        /// committed rather than an entity that another context already tracks. Single throws if
        /// the ID has no row.
        /// </summary>
        static FIREARMSALL Row(int id)
        {
            using (var dc = new MelvinixDataContext()) return dc.FIREARMSALLs.Single(f => f.ID == id);
        }

        [Fact]
        public void FirearmReceivedIntoTheRegisterIsFoundBySerialAndRegisterNumber()
        {
            string serial = Unique("SN"), reg = Unique("R");
            int id = Register(serial, reg);
            Assert.True(id > 0);
            Assert.Equal(id, FirearmsDL.GetFARegID(reg));
            Assert.Equal(serial, FirearmsDL.GetFASerialNumber(reg));
            Assert.Equal(reg, FirearmsDL.GetFARegNum(serial, id));
            Assert.Equal(reg, FirearmsLINQ.GetFAregNumber(serial));
            Assert.True(FirearmsDL.IsRegisterNumberInUse(reg));
            Assert.True(FirearmsDL.IsSerialNumberInUse(serial));
            // A register number that was never used gives the ID 0, and a mismatched ID gives the
            // string "0" rather than null or an empty string.
            Assert.Equal(0, FirearmsDL.GetFARegID(serial, Unique("R")));
            Assert.Equal("0", FirearmsDL.GetFARegNum(serial, id + 1000));
        }

        [Fact]
        public void FirearmsFromASupplierTransferSaleAndStorageAreRegistered()
        {
            string c3 = Unique("SN-C3"), c4 = Unique("SN-C4"), r3 = Unique("R"), r4 = Unique("R");
            // The eighth argument is 0 for the rifle and 1 for the pistol. Only the pistol's row
            // is then checked for StorageOnly; the rifle's row is only checked for being present.
            FirearmsDL.FirearmsRegisterInsert("Supplier One", "1 Main Rd", "800101", "RIFLE", "M1", ".308", c3, 0, r3);
            FirearmsDL.FirearmsRegisterInsert("Supplier One", "1 Main Rd", "800101", "PISTOL", "P9", "9mm", c4, 1, r4);
            Assert.True(FirearmsDL.GetFARegID(c3, r3) > 0);
            Assert.True(Row(FirearmsDL.GetFARegID(c4, r4)).StorageOnly);

            string t = Unique("SN"), s = Unique("SN"), o = Unique("SN"), rt = Unique("R"), rs = Unique("R"), ro = Unique("R");
            // The transfer, sale and store-only inserts take the same fields. The flags checked
            // below tell them apart: TransferEstate for a transfer, StorageOnly false for a sale
            // and StorageOnly true for store-only.
            FirearmsDL.FirearmsRegisterInsertTransfer(rt, "Estate", "2 Side St", "900202", "RIFLE", "M1", ".308", t, "Safe 1");
            FirearmsDL.FirearmsRegisterInsertSell(rs, "Owner", "2 Side St", "900202", "RIFLE", "M1", ".308", s, "Safe 1");
            FirearmsDL.FirearmsRegisterInsertStoreOnly(ro, "Owner", "2 Side St", "900202", "RIFLE", "M1", ".308", o, "Safe 1");
            Assert.True(Row(FirearmsDL.GetFARegID(t, rt)).TransferEstate);
            Assert.False(Row(FirearmsDL.GetFARegID(s, rs)).StorageOnly);
            Assert.True(Row(FirearmsDL.GetFARegID(o, ro)).StorageOnly);
        }

        [Fact]
        public void LegalOwnerAndStoredFirearmAreLinked()
        {
            string owner = Unique("Estate "), serial = Unique("SN"), reg = Unique("R");
            int id = Register(serial, reg);
            using (var dc = new MelvinixDataContext())
            {
                // The owner is inserted directly and then found by name, which its unique name
                // keeps unambiguous. The ID is passed to the firearm insert as a string.
                dc.FirearmRETLegalOwners.InsertOnSubmit(TestRows.Filled(new FirearmRETLegalOwner { LegalOwnerName = owner, LegalOwnerIDNo = "7001015000080" }));
                dc.SubmitChanges();
            }
            int ownerId = FirearmsDL.GetLegalOwnerID(owner);
            Assert.True(ownerId > 0);
            FirearmsDL.FirearmRETFirearmsInsert(ownerId.ToString(), reg, serial, "RIFLE", "M1", ".308", DateTime.Now, id);
            // The location and invoice updates are keyed by the register ID, the same ID that the
            // stored row is fetched by afterwards.
            FirearmsDL.UpdateFirearmRETFirearmsLocation("Safe 2", id);
            FirearmsDL.UpdateInvNoAndDateFARetFA("INV7", DateTime.Now, id);
            using (var dc = new MelvinixDataContext())
            {
                var stored = dc.FirearmRETFirearms.Single(f => f.FARegID == id);
                Assert.Equal(serial, stored.SerNumber);
                Assert.Equal("Safe 2", stored.StorageLocation);
                Assert.Equal("INV7", stored.InvoiceNumber);
            }
        }

        [Fact]
        public void DispatchToACustomerAndBackOnHand()
        {
            int id = Register(Unique("SN"), Unique("R"));
            var when = new DateTime(2026, 3, 4, 10, 0, 0);
            // Dispatch sets Dispatched, clears OnHand and records the recipient and date on the
            // register row. Returning the firearm to on hand takes an invoice number and sets
            // OnHand again.
            FirearmsDL.UpdateFAALLDispatched("J Buyer", "2 Side St", "900202", when, id);
            var row = Row(id);
            Assert.True(row.Dispatched);
            Assert.False(row.OnHand);
            Assert.Equal("J Buyer", row.RecName);
            Assert.Equal(when, row.DispatchDate);

            FirearmsDL.UpdateFALLDISPToOnHand("INV100", when, id);
            Assert.True(Row(id).OnHand);
        }

        [Fact]
        public void PeriodicVerificationIsRecordedForTheCurrentPeriod()
        {
            string serial = Unique("SN"), period = Unique("P");
            int id = Register(serial, Unique("R"));
            // The period row runs from yesterday to tomorrow, so GetFAVerifyPeriod takes it as the
            // current period. The DELETE at the end removes it again.
            Exec("INSERT INTO FAVerifyPeriod (FAVerifyPeriod, DateFrom, DateTo) VALUES (@p, @f, @t)",
                new SqlParameter("@p", period), new SqlParameter("@f", DateTime.Now.AddDays(-1)), new SqlParameter("@t", DateTime.Now.AddDays(1)));
            Assert.Equal(period, FirearmsDL.GetFAVerifyPeriod());
            // As both copies of the code have it: true while the period has no check of the serial.
            Assert.True(FirearmsDL.IsFAVerified(serial, period));

            // This writes both the Verify flag on the register row and a history line for the
            // serial and period, and the assertions after it read each one back.
            FirearmsDL.UpdateFAALLVerify("tester", id);
            FirearmsDL.FAVerifyHistoryInsert(serial, "RIF1", DateTime.Now, "tester", "FAIntVerify", period, id);
            Assert.False(FirearmsDL.IsFAVerified(serial, period));
            Assert.True(Row(id).Verify);
            Exec("DELETE FROM FAVerifyPeriod WHERE FAVerifyPeriod = @p", new SqlParameter("@p", period));
        }

        [Fact]
        public void RegisterFieldsNotesAndSupplierDetailsAreEdited()
        {
            string serial = Unique("SN");
            int id = Register(serial, Unique("R"));
            FirearmsDL.UpdateFAALLType("SHOTGUN", id);
            FirearmsDL.UpdateFAALLModel("X2", id);
            Assert.Equal("SHOTGUN", FirearmsDL.GETFAALLType(id));
            Assert.Equal("X2", FirearmsDL.GETFAALLModel(id));

            // A serial without notes gives an empty string. UpdateFANotes appends to the stored
            // text, so "scratched stock" and ", new sling" read back joined, with the separator
            // supplied by the caller.
            Assert.Equal("", FirearmsDL.GetFANotes(serial));
            FirearmsDL.FANotesInsert(serial, "scratched stock");
            FirearmsDL.UpdateFANotes(serial, ", new sling");
            Assert.Equal("scratched stock, new sling", FirearmsDL.GetFANotes(serial));

            Assert.True(FirearmsLINQ.UpdateFirearmRegisterSupplierInfo(id, "Supplier Two", "3 Hill Rd", "700303", "S002"));
            Assert.Equal("Supplier Two", Row(id).NAME);
        }

        [Fact]
        public void RegisteredFirearmIsPutUpForAuctionWithItsFee()
        {
            string serial = Unique("SN"), part = Unique("P");
            int id = Register(serial, Unique("R"));
            using (var dc = new MelvinixDataContext())
            {
                // Links a stock item to the firearm through a serial row that carries its FARegID
                // and Objecttype STOCK. The config row is added only if none exists, and a second
                // submit then sets the fee, so an existing row also ends at 7.5.
                dc.Inventories.InsertOnSubmit(TestRows.Filled(new Inventory { PartNumber = part, Description = "Rifle", UnitPrice = 1000, LastReceivedCost = 600 }));
                dc.InventorySerialNumbers.InsertOnSubmit(TestRows.Filled(new InventorySerialNumber { PartNumber = part, Warehouse = "HQ", SerialNumber = serial, FARegID = id, Objecttype = "STOCK" }));
                if (!dc.WBGConfigs.Any()) dc.WBGConfigs.InsertOnSubmit(TestRows.Filled(new WBGConfig { AuctionFee = 7.5 }));
                dc.SubmitChanges();
                dc.WBGConfigs.First().AuctionFee = 7.5;
                dc.SubmitChanges();
            }
            Assert.True(WBGAuctionDL.AddFAToAuction(id, "tester"));
            using (var dc = new MelvinixDataContext())
            {
                var listed = dc.WBGFirearms.Single(w => w.FARegID == id);
                // The expected fee of 75.00 equals 7.5 percent of the item's unit price of 1000.
                // Listing also moves the serial's Objecttype to AUCTION and marks the register row
                // OnAuction; an ID with no register row returns false.
                Assert.Equal(75.00m, listed.AuctionFee);
                Assert.Equal("STOCK", listed.Status);
                Assert.Equal("AUCTION", dc.InventorySerialNumbers.Single(x => x.FARegID == id).Objecttype);
                Assert.True(dc.FIREARMSALLs.Single(f => f.ID == id).OnAuction);
            }
            Assert.False(WBGAuctionDL.AddFAToAuction(id + 100000, "tester"));
        }

        [Fact]
        public void CodeFiguresAreAddedAndTakenOffInTheCurrentPeriodColumn()
        {
            string type = Unique("T");
            using (var dc = new MelvinixDataContext())
            {
                // Code1 holds the Code column. Its unique value makes the UPDATE and SELECT below
                // touch only this row.
                dc.Codes.InsertOnSubmit(new Code { CodeType = "InventoryType", Code1 = type, Active = true });
                dc.SubmitChanges();
            }
            Exec("UPDATE Codes SET PurchaseThis03 = 10 WHERE Code = @c", new SqlParameter("@c", type));
            // Period "3" selects the column PurchaseThis03. Starting from 10, adding 2.5 in the
            // current period and taking off 1 with period "3" passed explicitly leaves 10 + 2.5 -
            // 1 = 11.5.
            AppSession.ThisPeriod = "3";
            CodeMaint.UpdateCodeTypeValues(type, 2.5, CodeMaint.CodeTypeFieldName.PurchaseThis, "+");
            CodeMaint.UpdateCodeTypeValuesPeriod(type, 1, CodeMaint.CodeTypeFieldName.PurchaseThis, "-", "3");
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            {
                c.Open();
                var cmd = new SqlCommand("SELECT PurchaseThis03 FROM Codes WHERE Code = @c", c);
                cmd.Parameters.AddWithValue("@c", type);
                Assert.Equal(11.5, (double)cmd.ExecuteScalar());
            }
            AppSession.ThisPeriod = "99"; // no PurchaseThis99 column: the error reaches the caller
            Assert.Throws<SqlException>(() => CodeMaint.UpdateCodeTypeValues(type, 1, CodeMaint.CodeTypeFieldName.PurchaseThis, "+"));
            AppSession.ThisPeriod = "3";
        }

        [Fact]
        public void ShopSettingsAreReadFromParameters()
        {
            // All Parameters rows are deleted first, so every getter reads the one inserted row:
            // VATPercentage, TradingName, Address4, EnableFirearmSignatures and FBranchCode.
            Exec("DELETE FROM Parameters");
            Exec("INSERT INTO Parameters (VATPercentage, TradingName, Address4, EnableFirearmSignatures, FBranchCode) VALUES (15, N'Gun Shop', N'Pretoria', 1, N'HQ')");
            Assert.Equal(15.0, Parameters.GetVAT());
            Assert.Equal("Gun Shop", Parameters.GetCompanyName());
            Assert.Equal("Pretoria", Parameters.GetTownName());
            Assert.True(Parameters.EnableFASign());
            Assert.Equal("HQ", Parameters.GetBranchCode().Trim()); // FBranchCode is nchar(10)
        }

        [Fact]
        public void LegacyUsersAreConvertedAtLoginAndTheirRightsRead()
        {
            string name = Unique("u");
            // EnsureReadyAtLogin comes before Run, which converts the older Users rows. Afterwards
            // the password has carried over, effective rights exist, and at least one standard
            // group reports a non-empty Status.
            LegacyUser(name, "pw1");
            UserRightsSetup.EnsureReadyAtLogin();
            UserRightsSetup.Run(true, true);
            Assert.Equal("pw1", UserAccountsDL.GetPassword(name));
            Assert.NotNull(UserAccountsDL.GetEffectiveRights(name));
            Assert.Contains(UserRightsSetup.GetStandardGroupStatus().Rows.Cast<System.Data.DataRow>(), r => (string)r["Status"] != "");
        }

        [Fact]
        public void GroupsOfTheOlderLayoutAreSetAsideBeforeUsersAreConverted()
        {
            UserRightsSetup.EnsureReadyAtLogin();
            // An older groups table (GM columns, its groups gone) and the membership table whose keys refer to it.
            Exec("DELETE FROM UserRightsGroups; ALTER TABLE UserRightsGroups ADD GMUserMaintenance bit NULL");
            // The maintainer flag on the legacy row must survive conversion as a UserMaintenance
            // right of 1, even though the groups table was emptied and given an extra column.
            string name = Unique("u");
            LegacyUser(name, "pw1", maintainer: true);
            UserRightsSetup.Run(true, true);
            Assert.Equal(1, Convert.ToInt32(UserAccountsDL.GetEffectiveRights(name)["UserMaintenance"]));
        }

        [Fact]
        public void UserWithGroupAndWarehouseIsSavedAndItsPasswordChanged()
        {
            // The first maintainer comes from the older users table, as at a real first login.
            LegacyUser(Unique("admin"), "a", maintainer: true);
            UserRightsSetup.Run(false, true);
            string name = Unique("u");
            // Sets every catalogue column except the Limit entries to 1, which gives a group
            // holding all plain rights. SaveGroup with ID 0 creates the group and returns its new
            // ID.
            var groupRights = UserRightsCatalog.All.Where(d => d.Kind != UserRightKind.Limit).ToDictionary(d => d.Column, d => 1);
            int group = UserAccountsDL.SaveGroup(0, Unique("G"), "all rights", groupRights, new int[0]);

            // Saving with no ID creates the user and returns its ID, along with its group and a
            // warehouse map in which HQ is true.
            int id = UserAccountsDL.SaveUser(new UserAccount { Username = name, Password = "old", Firstname = "Ann" },
                new[] { group }, new Dictionary<string, bool> { { "HQ", true } });
            // UsernameExists skips the ID passed in, so the name counts as taken for a new user
            // (ID 0) but not for the user who already owns it. UserMaintenance then reaches the
            // user through the all-rights group.
            Assert.True(UserAccountsDL.UsernameExists(name, 0));
            Assert.False(UserAccountsDL.UsernameExists(name, id));
            Assert.Equal(new[] { group }, UserAccountsDL.GetUserGroupIds(id));
            Assert.Equal("Ann", UserAccountsDL.GetUser(id).Firstname);
            UserAccountsDL.UpdatePassword(name, "new");
            Assert.Equal("new", UserAccountsDL.GetPassword(name));
            Assert.Equal(1, Convert.ToInt32(UserAccountsDL.GetEffectiveRights(id)["UserMaintenance"]));
        }

        [Fact]
        public void UsersWithoutTransactionsLeaveOutThoseWhoInvoiced()
        {
            UserRightsSetup.EnsureReadyAtLogin();
            string a = Unique("u"), b = Unique("u"), c = Unique("u"), d = Unique("u");
            // Four users are inserted. Invoices name the first in the User column and the second
            // as Salesman, and either column counts as a transaction, so only the third and fourth
            // are listed.
            foreach (var n in new[] { a, b, c, d }) Exec("INSERT INTO UsersNew (Username) VALUES (@n)", new SqlParameter("@n", n));
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, [User]) VALUES (@n, @u)", new SqlParameter("@n", Unique("I")), new SqlParameter("@u", a));
            Exec("INSERT INTO InvoiceHeader (InvoiceNumber, Salesman) VALUES (@n, @u)", new SqlParameter("@n", Unique("I")), new SqlParameter("@u", b));
            var names = UserAccountsDL.GetUsersWithoutTransactions().Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Username"]).ToList();
            Assert.Contains(c, names);
            Assert.Contains(d, names);
            Assert.DoesNotContain(a, names);
            Assert.DoesNotContain(b, names);
        }

        [Fact]
        public void PrintersOfTheUserAtThisTillAreFound()
        {
            string user = Unique("u");
            // The till key is ProcessorID followed by TillName, here "CPU1TILL1", which matches
            // the CPUID stored on the printer row. Asking with another key returns null.
            AppSession.ProcessorID = "CPU1";
            AppSession.TillName = "TILL1";
            using (var dc = new MelvinixDataContext())
            {
                dc.DefaultPrinters.InsertOnSubmit(new DefaultPrinter { UserName = user, CPUID = "CPU1TILL1", DefaultPrinter1 = "A4", ReceiptPrinter = "Slip", LabelPrinter = "Zebra" });
                dc.SubmitChanges();
            }
            Assert.Equal("Zebra", UserInfo.GetUserLabelPrinter(user));
            Assert.Equal("Slip", UserInfo.GetUserRecieptPrinter(user));
            Assert.Equal("A4", UserInfo.GetUserA4Printer(user));
            Assert.Null(UserInfo.GetUserPrinters(user, "OTHER"));
        }

        [Fact]
        public void LegacyUserListsAndPasswordsComeFromTheUsersTable()
        {
            string name = Unique("u");
            LegacyUser(name, "pw");
            // GetUserList returns names in upper case, hence the ToUpper. The name list leaves
            // Password null, while GetUserPassword and UpdateUserPassword read and write it.
            Assert.Contains(Users.GetUserList(true, false), u => u.Username == name.ToUpper());
            Assert.True(Users.CheckUserName(name));
            Assert.Null(UserInfo.GetUserNamesList(DbConfig.MainConnectionString).Single(u => u.UserName == name).Password);
            Assert.Equal("pw", Users.GetUserPassword(name));
            Users.UpdateUserPassword(name, "pw2");
            Assert.Equal("pw2", Users.GetUserPassword(name));
        }

        [Fact]
        public void ModulesAreListedWithTheirActiveState()
        {
            string name = Unique("Mod");
            using (var dc = new MelvinixDataContext())
            {
                dc.Modules.InsertOnSubmit(new Module { Name = name, Active = true, Key = "k" });
                dc.SubmitChanges();
            }
            var m = Security.GetModules().Single(x => x.Name == name);
            Assert.True(m.Active);
            Assert.False(m.DisabledByLicense);

            // A module the licence state switches off is reported inactive.
            Licensing.LicenseManager.Current.Disabled.Add(name);
            // The finally removes the name because Disabled belongs to the shared
            // LicenseManager.Current, and otherwise the module would stay switched off for later
            // tests.
            try
            {
                m = Security.GetModules().Single(x => x.Name == name);
                Assert.False(m.Active);
                Assert.True(m.DisabledByLicense);
            }
            finally { Licensing.LicenseManager.Current.Disabled.Remove(name); }
        }
    }
}

namespace EldaRia.Tests
{
    [Collection("db")]
    public class TrainingDbTests
    {
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void TrainingCatalogueTypesCoursesAndBooks()
        {
            string type = Unique("TT"), course = Unique("TC");
            // The type is inserted first, the course refers to the type's ID, and the book refers
            // to the course's ID. An unknown type ID such as -1 gives an empty string.
            TrainingLinq.InsertTrainingType(type, "Shooting basics");
            int typeId = TrainingLinq.GetTrainingTypeID(type);
            Assert.True(typeId > 0);
            TrainingLinq.InsertTrainingCourses(course, "Handgun course", typeId);
            int courseId = TrainingLinq.GetTrainingCourseID(course);
            TrainingLinq.InsertTrainingBook(Unique("TB"), "Manual", true, courseId);
            Assert.Equal(type, TrainingLinq.GetTrainingTypeByID(typeId));
            Assert.Equal("Shooting basics", TrainingLinq.GetTrainingDescByID(typeId));
            Assert.Equal("", TrainingLinq.GetTrainingTypeByID(-1));
            Assert.Contains(TrainingLinq.GetTrainingCourses(), c => c.TrainingCourses == course);
        }

        [Fact]
        public void BookingsAndQuotedBookingsShowOnTheirStartDate()
        {
            var start = new DateTime(2027, 2, 3, 9, 0, 0);
            string name = Unique("Cust ");
            // A booking and a quoted booking share one start time, so both customers must come
            // back for that date.
            TrainingLinq.InsertBooking("Course", "Range", "L1", name, "0821234567", "a@b.c", "C1", "TT", Unique("TR"), true, false,
                "desc", "800101", start, start.AddHours(3), "INV1", "Instructor");
            string number = Unique("TR");
            TrainingLinq.InsertQuotedBooking(number, "TT", name + " Q", "800102", "0820000000", "q@b.c", "Q1", "C2", start, start.AddHours(2), "Quote");
            TrainingLinq.UpdateQuotedBooking(number, true, "Quote", "Range", "L2", false, "d", "INV2", "Instructor");
            // Updating a quoted-booking number that doesn't exist must not throw; the test passes
            // only if the call returns.
            TrainingLinq.UpdateQuotedBooking(Unique("TR"), true, "Quote", "Range", "L2", false, "d", "INV2", "Instructor"); // no such booking
            var atDate = TrainingLinq.GetCustomersAtDate(start).Select(c => c.Customers).ToList();
            Assert.Contains(name, atDate);
            Assert.Contains(name + " Q", atDate);
        }

        [Fact]
        public void WalkInCustomerIsCreatedFromATrainingBooking()
        {
            string idNo = Unique("ID"), number = Unique("C");
            // An unknown ID number gives 0. After InsertNewCust, the customer carries the ID
            // number and has ChargeInterest set, and CheckIfCustomerExists returns its CustID.
            Assert.Equal(0, TrainingLinq.CheckIfCustomerExists(idNo));
            TrainingLinq.InsertNewCust("Ann Shot", "0821112222", "ann@x.y", "A", idNo, "1 Rd", "Town", number, "", "", "0001", "012", "3456789");
            using (var dc = new MelvinixDataContext())
            {
                var c = dc.Customers.Single(x => x.CustomerNumber == number);
                Assert.Equal(idNo, c.IdCoNo);
                Assert.True(c.ChargeInterest);
                Assert.Equal(c.CustID, TrainingLinq.CheckIfCustomerExists(idNo));
            }
        }
    }
}
