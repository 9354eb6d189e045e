/*
 * Caches the two connection strings and reloads them only when the application config file's last
 * write time changes, so edits to the file take effect without a restart. Both properties take the
 * same lock around the check and the read, and a missing entry throws instead of returning null.
 */
using System;
using System.Configuration;
using System.IO;

namespace EldaRia
{
    /// <summary>
    /// Single place the connection strings are read from, so they are only ever defined
    /// in the application config file.
    /// </summary>
    public static class DbConfig
    {
        /// <summary>
        /// These must match the names of the connectionStrings entries in the config file exactly.
        /// </summary>
        private const string MainKey = "melvinix.Properties.Settings.NewDataSQLConnectionString";
        private const string DmsKey = "melvinix.Properties.Settings.MelvinixDMSConnectionString";

        private static readonly object Sync = new object();

        /// <summary>
        /// Holds the config file's write time at the last load; it is compared on every property
        /// access.
        /// </summary>
        private static DateTime _configWriteTime;
        private static bool _loaded;
        private static string _main;
        private static string _dms;

        /// <summary>Primary application database (NewDataSQLConnectionString).</summary>
        public static string MainConnectionString
        {
            get
            {
                lock (Sync)
                {
                    Refresh();
                    return Require(_main, MainKey);
                }
            }
        }

        /// <summary>Secondary database (MelvinixDMSConnectionString).</summary>
        public static string DmsConnectionString
        {
            get
            {
                lock (Sync)
                {
                    Refresh();
                    return Require(_dms, DmsKey);
                }
            }
        }

        private static void Refresh()
        {
            // Every property access reads the file's timestamp, so each call touches the file
            // system.
            DateTime writeTime = File.GetLastWriteTimeUtc(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            if (_loaded && writeTime == _configWriteTime)
            {
                return;
            }

            // The config file changed since the last read, so the cached section is reloaded.
            ConfigurationManager.RefreshSection("connectionStrings");
            // A missing entry leaves null here, which Require turns into an exception at the point
            // of use.
            _main = ConfigurationManager.ConnectionStrings[MainKey]?.ConnectionString;
            _dms = ConfigurationManager.ConnectionStrings[DmsKey]?.ConnectionString;
            _configWriteTime = writeTime;
            _loaded = true;
        }

        private static string Require(string value, string key)
        {
            if (value == null)
            {
                throw new ConfigurationErrorsException(
                    "Connection string '" + key + "' is missing from the application config file.");
            }
            return value;
        }


    }
}
