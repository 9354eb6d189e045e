using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, built before the tests by the test project) on port 14333,
    /// the port App.config's connection strings name, with a fresh database that gets the repo's db/*.sql, and
    /// stops it when the tests of the "db" collection are done.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        // The port App.config names (14333; a build with STANDIN_PORT=N set names N instead).
        public static readonly string ConnectionString = DbConfig.MainConnectionString;
        public static readonly int Port = int.Parse(new System.Data.SqlClient.SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1]);
        readonly Process process;
        readonly string dbFile;
        readonly System.Text.StringBuilder log = new System.Text.StringBuilder();

        public StandInFixture()
        {
            if (Answers()) throw new InvalidOperationException($"Port {Port} is already in use: stop what listens there first.");
            string root = RepoRoot();
            string dll = new[] { "Debug", "Release" }
                .Select(c => Path.Combine(root, "stubs", "SqlServer", "bin", c, "net10.0", "SqlServerStandIn.dll"))
                .Where(File.Exists).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                ?? throw new InvalidOperationException("The stand-in is not built: dotnet build stubs/SqlServer");
            dbFile = Path.Combine(Path.GetTempPath(), "eldaria-tests-" + Guid.NewGuid().ToString("N") + ".db");
            var psi = new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --db \"{dbFile}\" --schema \"{Path.Combine(root, "db")}\" --parent {Process.GetCurrentProcess().Id}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            var until = DateTime.UtcNow.AddSeconds(60);
            while (!Answers())
            {
                if (process.HasExited || DateTime.UtcNow > until)
                {
                    Dispose();
                    lock (log) throw new InvalidOperationException("The SQL Server stand-in did not start:\n" + log);
                }
                Thread.Sleep(100);
            }
        }

        static bool Answers()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", Port); return true; } }
            catch (SocketException) { return false; }
        }

        static string RepoRoot()
        {
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "stubs", "SqlServer"))) return d.FullName;
            throw new InvalidOperationException("stubs/SqlServer not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Stops the stand-in; what it printed (schema errors, if any) is kept in standin.log beside the tests.</summary>
        public void Dispose()
        {
            try { if (!process.HasExited) { process.Kill(); process.WaitForExit(5000); } } catch (InvalidOperationException) { }
            lock (log) try { File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin.log"), log.ToString()); } catch (IOException) { }
            foreach (var f in new[] { dbFile, dbFile + "-wal", dbFile + "-shm" })
                try { File.Delete(f); } catch (IOException) { }
        }
    }

    [CollectionDefinition("db")]
    public sealed class DbCollection : ICollectionFixture<StandInFixture> { }
}
