/*
 * Provides connection strings through one shared instance that cannot be created elsewhere. One
 * property passes through the main string from DbConfig; the other reads a named entry from the
 * .config file under a fixed prefix and throws if that entry is missing or empty.
 */
using System.Configuration;

namespace EldaRia
{
    /// <summary>
    /// Strongly-typed access to the application's connection strings.
    ///
    /// Expected connection string entries:
    ///   melvinix.Properties.Settings.WMGroupConnectionString
    /// </summary>
    public sealed class ConnectionSettings
    {
        private const string KeyPrefix = "melvinix.Properties.Settings.";

        public static ConnectionSettings Default { get; } = new ConnectionSettings();

        private ConnectionSettings() { }

        public string NewDataSQLConnectionString
        {
            get { return DbConfig.MainConnectionString; } 
        }

        public string WMGroupConnectionString
        {
            get { return Read(nameof(WMGroupConnectionString)); }
        }

        /// <summary>
        /// The full key is the prefix plus the property name. A missing or empty entry raises
        /// ConfigurationErrorsException rather than returning null.
        /// </summary>
        private static string Read(string name)
        {
            string value = ConfigurationManager.ConnectionStrings[KeyPrefix + name]?.ConnectionString;
            if (string.IsNullOrEmpty(value))
            {
                throw new ConfigurationErrorsException(
                    $"Connection string '{KeyPrefix}{name}' is missing from the application's .config file.");
            }
            return value;
        }
    }
}
