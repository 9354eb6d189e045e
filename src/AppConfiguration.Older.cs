/*
 * Reads settings from the application config file on every property access, with no caching: the
 * data store type, the uploads folder path, and one named connection string.
 */
using System.Configuration;

namespace EldaRia {
    public static class AppConfiguration {
        /// <summary>
        /// Returns the chosen Data Store type.
        /// </summary>
        public static DataStoreType DataStoreType {
            get {
                // Parsing ignores case, so "sql" and "SQL" give the same member; a missing setting
                // or a name matching no member makes Enum.Parse throw.
                return (DataStoreType)System.Enum.Parse(typeof(DataStoreType), ConfigurationManager.AppSettings.Get("DataStoreType"), true);
            }
        }

        public static string UploadsFolder {
            get {
                return ConfigurationManager.AppSettings.Get("UploadsFolder");
            }
        }

        public static string ConnectionString {
            get {
                return ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            }
        }
    }
}
