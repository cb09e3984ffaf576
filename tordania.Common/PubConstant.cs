/*
 * Keeps one static connection string shared across the process, settable at any time, and reads
 * named entries from appSettings; the lookup does not fill the stored string.
 */
using System.Configuration;

namespace tordania.Common
{
    public class PubConstant
    {
        //	数据库连接字符串，可以动态更改connectionString支持多数据库.		
        private static string _connectionString = null;

        /// <summary>
        /// Stays null until some caller assigns it.
        /// </summary>
        public static string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }

        }
        public static string GetConnectionString(string configName)
        {
            // Returns null when the key is missing from appSettings.
            return ConfigurationManager.AppSettings[configName];
        }
    }
}
