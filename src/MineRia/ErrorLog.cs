using System;
using System.IO;
using System.Windows.Forms;

namespace MineRia
{
    /// <summary>
    /// Writes time-stamped lines to one log file a day, in a Logs folder under the user's local
    /// application data folder for the product.
    /// </summary>
    public static class ErrorLog
    {
        private static string LogFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName, "Logs");
        }

        public static void Log(string message)
        {
            Directory.CreateDirectory(LogFolder());
            File.AppendAllText(Path.Combine(LogFolder(), DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                               string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }

        /// <summary>
        /// Deletes the log files last written before the given time.
        /// </summary>
        public static void FlushOldLogs(DateTime olderThan)
        {
            if (Directory.Exists(LogFolder()))
            {
                foreach (string file in Directory.GetFiles(LogFolder(), "*.log"))
                {
                    if (File.GetLastWriteTime(file) < olderThan)
                    {
                        File.Delete(file);
                    }
                }
            }
        }
    }
}
