using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace MineRia
{
    public class FlowPreferenceItem
    {
        public string Name  { get; set; }
        public string Value { get; set; }
    }

    public static class FlowPreferenceExtensions
    {
        /// <summary>
        /// The value of the named item, or an empty string when there is none.
        /// </summary>
        public static string GetValue(this ICollection<FlowPreferenceItem> preferenceItems, string name)
        {
            FlowPreferenceItem item = preferenceItems.FirstOrDefault(x => x.Name == name);
            return item == null ? string.Empty : item.Value;
        }
    }

    /// <summary>
    /// Reads the preferences published at a URL as plain name=value lines.
    /// </summary>
    public class FlowConnect
    {
        private string m_url;

        public FlowConnect(string url)
        {
            m_url = url;
        }

        /// <summary>
        /// When the URL can't be read, the error is logged and the collection is empty.
        /// </summary>
        public ICollection<FlowPreferenceItem> GetPreferences()
        {
            try
            {
                return Download(m_url);
            }
            catch (Exception e)
            {
                ErrorLog.Log("Error reading preferences from " + m_url + ": " + e.Message);
                return new List<FlowPreferenceItem>();
            }
        }

        internal static ICollection<FlowPreferenceItem> Download(string url)
        {
            List<FlowPreferenceItem> preferenceItems = new List<FlowPreferenceItem>();
            using (WebClient client = new WebClient())
            {
                foreach (string line in client.DownloadString(url).Split('\n'))
                {
                    string[] pair = line.TrimEnd('\r').Split(new char[] { '=' }, 2);
                    if (pair.Length == 2)
                    {
                        preferenceItems.Add(new FlowPreferenceItem { Name = pair[0], Value = pair[1] });
                    }
                }
            }
            return preferenceItems;
        }
    }
}
