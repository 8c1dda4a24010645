using MySql.Data.MySqlClient;

namespace MineRia
{
    /// <summary>
    /// Keeps one row for each data source in the source table, so imported rows can carry its ID.
    /// </summary>
    public class SourceTracking
    {
        public enum SourceType
        {
            MetaData
        }

        private MySqlConnection m_dbConn;
        private string          m_tablePrefix;

        public SourceTracking(MySqlConnection dbConn, string tablePrefix)
        {
            m_dbConn      = dbConn;
            m_tablePrefix = tablePrefix;
        }

        /// <summary>
        /// The ID of the source with that name and type, on the caller's open connection. The row is
        /// inserted with the given values when it is missing.
        /// </summary>
        public int GetSourceId(string name, string code, SourceType type, string url, string description)
        {
            MySqlCommand dbCommand = new MySqlCommand(string.Format("SELECT ID FROM {0}source WHERE name=@name AND type=@type", m_tablePrefix), m_dbConn);
            dbCommand.Parameters.AddWithValue("@name", name);
            dbCommand.Parameters.AddWithValue("@type", type.ToString());
            dbCommand.Parameters.AddWithValue("@code", code);
            dbCommand.Parameters.AddWithValue("@url", url);
            dbCommand.Parameters.AddWithValue("@description", description);

            object sourceID = dbCommand.ExecuteScalar();
            if (sourceID != null)
            {
                return (int)sourceID;
            }

            dbCommand.CommandText = string.Format("INSERT INTO {0}source (name, code, type, url, description) VALUES (@name, @code, @type, @url, @description)", m_tablePrefix);
            dbCommand.ExecuteNonQuery();
            return (int)dbCommand.LastInsertedId;
        }
    }
}
