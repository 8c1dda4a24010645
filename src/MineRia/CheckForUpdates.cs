using System;
using System.Configuration;

namespace MineRia
{
    /// <summary>
    /// Reads the current versions list (ProductName=Version lines) at the CheckForUpdatesURL setting.
    /// When the list can't be read, the exception reaches the caller.
    /// </summary>
    public static class CheckForUpdates
    {
        /// <summary>
        /// A product missing from the list is not up to date.
        /// </summary>
        public static bool IsUpToDate(string productName, string version)
        {
            string currentVersion = GetCurrentVersion(productName);
            return currentVersion.Length > 0 && new Version(version) >= new Version(currentVersion);
        }

        /// <summary>
        /// The listed version, or an empty string when the product is missing.
        /// </summary>
        public static string GetCurrentVersion(string productName)
        {
            return FlowConnect.Download(ConfigurationManager.AppSettings["CheckForUpdatesURL"]).GetValue(productName);
        }
    }
}
