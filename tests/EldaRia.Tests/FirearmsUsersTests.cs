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
        static LicenseInfo Info(string status) => new LicenseInfo
        {
            Status = status, StageName = "Final reminder", Message = "Pay now",
            IssuedUtc = new DateTime(2026, 1, 5, 12, 0, 0, DateTimeKind.Utc),
            GraceUntilUtc = new DateTime(2026, 2, 5, 12, 0, 0, DateTimeKind.Utc)
        };

        [Fact]
        public void OverdueAccountTitlesTheNoticeWithItsStageAndMessage()
        {
            var state = new LicenseState { Phase = LicensePhase.None, Info = Info("Overdue") };
            Assert.True(state.HasNotice);
            Assert.Equal("Final reminder", state.NoticeTitle);
            Assert.Equal("Pay now", state.NoticeText);
        }

        [Fact]
        public void UnverifiedWarnsOfTheGraceDateAndLapsedDoesNot()
        {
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
            var all = UserRightsCatalog.All;
            Assert.Equal(all.Count, all.Select(d => d.Column).Distinct().Count());
            var runs = all.Select(d => d.Category).Where((c, i) => i == 0 || all[i - 1].Category != c).ToList();
            Assert.Equal(runs.Count, runs.Distinct().Count());
            Assert.Contains(all, d => d.Kind == UserRightKind.Limit);
        }
    }

    public class NetworkTests
    {
        [Fact]
        public void ConnectionStringDataSourceIsRewrittenToTheResolvedAddress()
        {
            IPAddress ip;
            Assert.True(NETDNS.GetResolvedConnecionIPAddress("127.0.0.1", out ip));
            string rewritten = NETDNS.BuildConnectionString("Data Source=dbhost,1433;Initial Catalog=NewDataSQL;User ID=sa", ip);
            Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=NewDataSQL;User ID=sa", rewritten);
            Assert.Throws<IndexOutOfRangeException>(() => NETDNS.BuildConnectionString("Data Source=dbhost;User ID=sa", ip));
        }

        [Fact]
        public void OpenAndClosedPortsAreToldApart()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.True(NETDNS.IsServerOpen("127.0.0.1", port));
                Assert.True(NETDNS.PingHost("127.0.0.1", port));
            }
            finally { listener.Stop(); }
            Assert.False(NETDNS.PingHost("127.0.0.1", port));
        }

        [Fact]
        public void InternetConnectionFollowsTheMachinesDefaultRoute()
        {
            bool defaultRoute = File.ReadAllLines("/proc/net/route").Skip(1)
                .Select(l => l.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Any(f => f.Length > 3 && f[0] != "lo" && f[1] == "00000000" && (Convert.ToInt32(f[3], 16) & 1) == 1);
            Assert.Equal(defaultRoute, NETDNS.CheckInternetConnection());
        }
    }
}
