/*
 * Holds the MySQL connection settings in shared static fields and saves and loads them as
 * name=value lines in a file under the user's roaming application data folder. ReadPreferences
 * reads that file back through FlowConnect.Download, so it parses the same lines that
 * WritePreferences writes. Callers set the fields, then write them, as the tests do before each
 * start of the main form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MineRia;

namespace ReaderUtils
{
    /// <summary>
    /// The database preferences, saved as name=value lines in the product's application data folder.
    /// </summary>
    public static class Globals
    {
        public static string MySQLServer   = string.Empty;
        public static string DatabaseName  = string.Empty;
        public static string MySQLUserid   = string.Empty;
        public static string MySQLPassword = string.Empty;
        public static int    MySQLPort     = 3306;

        private static string PreferencesFile()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, "preferences.txt");
        }

        public static void ReadPreferences()
        {
            // Without a preferences file the defaults stay.
            if (File.Exists(PreferencesFile()))
            {
                // A file: URI lets the web download read the local file; each line splits at its
                // first '=', so a password such as a=b comes back whole.
                var preferenceItems = FlowConnect.Download(new Uri(PreferencesFile()).AbsoluteUri);
                // A name missing from the file gives an empty string, which replaces that field's
                // default.
                MySQLServer   = preferenceItems.GetValue("MySQLServer");
                DatabaseName  = preferenceItems.GetValue("DatabaseName");
                MySQLUserid   = preferenceItems.GetValue("MySQLUserid");
                MySQLPassword = preferenceItems.GetValue("MySQLPassword");
                int port;
                // An empty or non-numeric port keeps the current value, 3306 unless it was set
                // before.
                if (int.TryParse(preferenceItems.GetValue("MySQLPort"), out port))
                {
                    MySQLPort = port;
                }
            }
        }

        public static void WritePreferences()
        {
            // The product folder may not exist yet when preferences are saved for the first time.
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile()));
            File.WriteAllLines(PreferencesFile(), new string[] { "MySQLServer=" + MySQLServer, "DatabaseName=" + DatabaseName,
                                                                 "MySQLUserid=" + MySQLUserid, "MySQLPassword=" + MySQLPassword, "MySQLPort=" + MySQLPort });
        }
    }
}
