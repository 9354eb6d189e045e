// Stand-in for Microsoft SQL Server: the program. Listens on 127.0.0.1:<port>, speaks TDS 7.4 and keeps the data
// in a SQLite file. Usage: dotnet SqlServerStandIn.dll --port N [--db FILE] [--schema DIR] [--parent PID]
// A new database file gets every DIR/*.sql file (by name; batches split by lines that are just GO).
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class Server
{
    public static int SchemaVersion;
    public readonly AppLocks Locks = new();
    readonly string connectionString;

    public Server(string dbPath)
    {
        connectionString = new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false, DefaultTimeout = 30 }.ToString();
    }

    public SqliteConnection Open(Session s)
    {
        var c = new SqliteConnection(connectionString);
        c.Open();
        Catalog.Register(c, s);
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA foreign_keys = ON; PRAGMA busy_timeout = 30000; PRAGMA case_sensitive_like = OFF;" +
                          "CREATE TABLE IF NOT EXISTS main.__procs (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT);" +
                          "CREATE TABLE IF NOT EXISTS main.__views (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT);" +
                          "CREATE TABLE IF NOT EXISTS main.__triggers (name TEXT PRIMARY KEY COLLATE NOCASE, tbl TEXT COLLATE NOCASE, definition TEXT);" +
                          string.Join(";", Catalog.Views);
        cmd.ExecuteNonQuery();
        return c;
    }

    public static int Main(string[] args)
    {
        int port = 0; string db = null, schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--db": db = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                case "--parent": WatchParent(int.Parse(args[i + 1])); break;
            }
        }
        if (port == 0) { Console.Error.WriteLine("usage: SqlServerStandIn --port N [--db FILE] [--schema DIR]"); return 2; }
        db ??= Path.Combine(Path.GetTempPath(), $"standin-{Guid.NewGuid():N}.db");
        bool fresh = !File.Exists(db) || new FileInfo(db).Length == 0;
        using (var init = new SqliteConnection($"Data Source={db}")) { init.Open(); using var c = init.CreateCommand(); c.CommandText = "PRAGMA journal_mode = WAL"; c.ExecuteNonQuery(); }
        var server = new Server(db);
        if (fresh && schema != null && !LoadSchema(server, schema)) Console.Error.WriteLine("stand-in: the schema has errors (above); going on with the rest");
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, database {db}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>Ends the stand-in when the process that started it (a test run) is gone.</summary>
    static void WatchParent(int pid) => new Thread(() =>
    {
        while (true)
        {
            try { if (System.Diagnostics.Process.GetProcessById(pid).HasExited) break; } catch (ArgumentException) { break; }
            Thread.Sleep(1000);
        }
        Environment.Exit(0);
    }) { IsBackground = true }.Start();

    /// <summary>Runs every *.sql file of the folder, batch by batch, as a client would send them.</summary>
    static bool LoadSchema(Server server, string dir)
    {
        var session = new Session(server) { Database = "NewDataSQL" };
        bool ok = true;
        foreach (var file in Directory.GetFiles(dir, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
        {
            var batch = new System.Text.StringBuilder();
            foreach (var line in File.ReadLines(file).Append("GO"))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (batch.ToString().Trim().Length > 0)
                    {
                        var w = new TdsWriter();
                        session.Batch(batch.ToString(), w);
                        foreach (var err in ErrorsIn(w)) { Console.Error.WriteLine($"{Path.GetFileName(file)}: {err}"); ok = false; }
                    }
                    batch.Clear();
                }
                else batch.AppendLine(line);
            }
        }
        session.Close();
        return ok;
    }

    /// <summary>The messages of the ERROR tokens in a response (used while loading the schema).</summary>
    static IEnumerable<string> ErrorsIn(TdsWriter w) => w.Errors;
}
