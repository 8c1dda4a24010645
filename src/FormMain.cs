/*
 * Lets a user look up TV series on an online metadata service and copy the chosen series and its
 * episodes into a MySQL database. On load, a background worker opens the connection described by
 * Globals and checks for a newer release. When it finishes, the UI thread sets the status light,
 * loads the content groups, and enables the search and import controls only if the connection
 * worked. A search fills listBoxSeries and m_seriesIDs. Get Episodes, or a double click, reads the
 * selected name back through that map and finds or creates the program row. It then inserts or
 * updates episode rows keyed by the feed's episode ID. One shared connection and one shared
 * command are reused throughout, and DBInit must run before DBConnect so the command is bound to a
 * configured connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MineRia;
using ReaderUtils;
using TvDbSharper;
using TvDbSharper.Dto;

namespace TVDB_Reader
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// These credentials go to AuthenticateAsync before every search and every episode import;
        /// each handler builds a fresh client and authenticates again.
        /// </summary>
        private const string APIKEY              = "YOUR_API_KEY";
        private const string USERNAME            = "YOUR_USERNAME";
        private const string USERKEY             = "YOUR_USER_KEY";
        /// <summary>
        /// Every DATE literal goes through this format, so a first-aired value of 5 March 2010 is
        /// written as 2010-03-05.
        /// </summary>
        private const string MYSQL_DATE_FORMATTER = "yyyy-MM-dd";
        /// <summary>
        /// Prepended to the series' relative banner path before the path is stored as a program_tag
        /// value; an empty path is stored without it.
        /// </summary>
        private const string BANNER_PREFIX        = "https://www.thetvdb.com/banners/";

        /// <summary>
        /// DBInit replaces this connection, and m_dbCommand is always bound to whichever connection
        /// DBInit created last.
        /// </summary>
        private MySqlConnection m_dbConn;
        private MySqlCommand    m_dbCommand;
        /// <summary>
        /// Result of the last connection check; it decides which status image shows and whether the
        /// search and import controls are enabled.
        /// </summary>
        private bool            m_dbOK;
        /// <summary>
        /// Written into program.sourceID and used to match existing programs; it stays 0 if the
        /// SourceTracking lookup fails.
        /// </summary>
        private int             m_dataSourceID;
        /// <summary>
        /// Maps a displayed series name to its feed ID. A repeated name keeps the first ID seen
        /// while the list box still shows every copy, so picking any copy resolves to that one ID.
        /// </summary>
        private Dictionary<string, int> m_seriesIDs = new Dictionary<string, int>();

        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// which runs only after DoWork has returned.
        /// </summary>
        private bool m_upToDate = true;
        private string m_currentVersion = string.Empty;

        /// <summary>
        /// Maps a content group name to its hubID. "Global" maps to 0, which the import treats as
        /// no hub (hubID IS NULL).
        /// </summary>
        private Dictionary<string, int> contentGroups = new Dictionary<string, int>();

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prunes logs older than 30 days, then copies the saved settings into the text boxes. The
        /// command and a blank connection are created here so the worker's DBInit has a command to
        /// bind.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            ErrorLog.Log("Application Launched");

            Globals.ReadPreferences();

            m_dbConn    = new MySqlConnection();
            m_dbCommand = new MySqlCommand();

            textBoxMysqlServer.Text   = Globals.MySQLServer;
            textBoxMysqlDatabase.Text = Globals.DatabaseName;
            textBoxMysqlUserid.Text   = Globals.MySQLUserid;
            textBoxMysqlPassword.Text = Globals.MySQLPassword;

            // The designer gives panelLoading zero size; this enlarges it to cover the whole form
            // until RunWorkerCompleted hides it.
            panelLoading.Size = new System.Drawing.Size(527, 579);

            // The connection attempt and update check run off the UI thread, so the loading panel
            // keeps painting meanwhile.
            bgWorkerLoading.RunWorkerAsync();
        }

        private async void buttonSearchSeries_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Both the map and the list are cleared first, so only the latest search's names
                // can resolve to IDs.
                m_seriesIDs.Clear();
                listBoxSeries.Items.Clear();

                var client = new TvDbClient();
                // Authentication has to finish before the search call is made.
                await client.Authentication.AuthenticateAsync(APIKEY, USERNAME, USERKEY);

                var searchResponse = await client.Search.SearchSeriesByNameAsync(textBoxSeries.Text);

                foreach (var series in searchResponse.Data)
                {
                    listBoxSeries.Items.Add(series.SeriesName);
                    if (!m_seriesIDs.ContainsKey(series.SeriesName))
                    {
                        m_seriesIDs.Add(series.SeriesName, series.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including authentication, ends here; the cursor and result count
                // below still run because the exception is swallowed.
                MessageBox.Show("Error: " + ex.Message);
            }
            // After a failure this shows only the names added before the exception.
            textBoxResults.Text = listBoxSeries.Items.Count.ToString();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The import connects first and reads the rating codes for the chosen scope. It resolves
        /// the program row by feed ID, then by name, and inserts it if neither matches. It then
        /// writes each episode that has a name and a valid air date.
        /// </summary>
        private async void buttonGetEpisodes_Click(object sender, EventArgs e)
        {
            if (!DBConnect())
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            Dictionary<string, int> ratings = new Dictionary<string, int>();

            // This scoping clause is appended to the program and rating queries. "Global", or a
            // name missing from contentGroups, keeps "hubID is NULL" and hubID 0. A group with ID
            // 7 gives "hubID=7".
            string suffix = "hubID is NULL";
            int hubID = 0;
            if (comboBoxContentGroup.Text != "Global")
            {
                if (contentGroups.ContainsKey(comboBoxContentGroup.Text))
                {
                    hubID = contentGroups[comboBoxContentGroup.Text];
                    suffix = string.Format("hubID={0}", contentGroups[comboBoxContentGroup.Text]);
                }
            }

            // Loads the existing rating codes for this scope as code to ID; if a code repeats, the
            // first ID read wins.
            m_dbCommand.CommandText = "SELECT ID, code FROM program_rating WHERE " + suffix;
            MySqlDataReader dbReader = m_dbCommand.ExecuteReader();
            if (dbReader.HasRows)
            {
                while (dbReader.Read())
                {
                    string code = dbReader.GetString(1);
                    if (!ratings.ContainsKey(code))
                    {
                        ratings.Add(code, dbReader.GetInt32(0));
                    }
                }
            }
            dbReader.Close();

            // The list box's Text is empty when nothing is selected; then nothing is fetched and
            // the connection is just closed below.
            string selectedShow = listBoxSeries.Text;
            if (selectedShow.Length > 0)
            {
                int seriesID;

                if (m_seriesIDs.TryGetValue(selectedShow, out seriesID))
                {
                    try
                    {
                        var client = new TvDbClient();
                        await client.Authentication.AuthenticateAsync(APIKEY, USERNAME, USERKEY);

                        // Page 1 is awaited to learn Links.Last, and the remaining pages start at
                        // once so they download while the program row is resolved. With Last = 3,
                        // pages 2 and 3 start here; with Last = 1 none start, and WhenAll on the
                        // empty list completes at once.
                        List<Task<TvDbResponse<BasicEpisode[]>>> tasks = new List<Task<TvDbResponse<BasicEpisode[]>>>();
                        TvDbResponse<BasicEpisode[]> firstResponse = await client.Series.GetEpisodesAsync(seriesID, 1);
                        for (int page = 2; page <= firstResponse.Links.Last; page++)
                        {
                            tasks.Add(client.Series.GetEpisodesAsync(seriesID, page));
                        }

                        int programID = 0;
                        // The first lookup matches on source and feed ID within the scope, and
                        // only the first row returned is used.
                        m_dbCommand.CommandText = string.Format("SELECT ID FROM program WHERE sourceID={0} AND datafeedID={1} AND {2}", m_dataSourceID, seriesID, suffix);
                        dbReader = m_dbCommand.ExecuteReader();
                        if (dbReader.HasRows)
                        {
                            dbReader.Read();
                            programID = dbReader.GetInt32(0);
                            dbReader.Close();
                        }
                        else
                        {
                            dbReader.Close();

                            TvDbResponse<Series> seriesResponse = await client.Series.GetAsync(seriesID);
                            Series series  = seriesResponse.Data;
                            string name    = series.SeriesName.Trim();
                            string summary = series.Overview;
                            if (summary == null)
                            {
                                summary = string.Empty;
                            }
                            else
                            {
                                summary = summary.Trim();
                            }
                            string rating = series.Rating;
                            DateTime firstAired;
                            // A series without a parseable first-aired date stops the whole
                            // import. The connection is closed before returning, and the page
                            // requests already started are never awaited.
                            if (!DateTime.TryParse(series.FirstAired, out firstAired))
                            {
                                firstAired = DateTime.MinValue;
                                DBDisconnect();
                                MessageBox.Show("No episodes added");
                                Cursor = Cursors.Default;
                                return;
                            }
                            string duration = series.Runtime;
                            int runtime;
                            // A runtime that is not a whole number is stored as 30.
                            if (!int.TryParse(duration, out runtime))
                            {
                                runtime = 30;
                            }
                            string banner = series.Banner;
                            if (banner.Length > 0)
                            {
                                banner = BANNER_PREFIX + banner;
                            }

                            // The second lookup is by escaped name within the scope. A match is
                            // relinked to this feed and source instead of being duplicated, and
                            // its rating, hub and banner tag are left as they are.
                            m_dbCommand.CommandText = string.Format("SELECT ID FROM program WHERE name='{0}' AND {1}", MySqlHelper.EscapeString(name), suffix);
                            dbReader = m_dbCommand.ExecuteReader();
                            if (dbReader.HasRows)
                            {
                                dbReader.Read();
                                programID = dbReader.GetInt32(0);
                                dbReader.Close();

                                m_dbCommand.CommandText = string.Format("UPDATE program SET datafeedID={0}, sourceID={1} WHERE ID={2}", seriesID, m_dataSourceID, programID);
                                m_dbCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                dbReader.Close();

                                // The same escaped name fills both name and nameShort, and the
                                // series column is fixed at 1.
                                m_dbCommand.CommandText = string.Format("INSERT INTO program (name, nameShort, datafeedID, sourceID, series, firstAired, synopsis, duration) VALUES ('{0}', '{0}', {1}, {2}, 1, '{3}', '{4}', {5})", 
                                                                        MySqlHelper.EscapeString(name), seriesID, m_dataSourceID, firstAired.ToString(MYSQL_DATE_FORMATTER), MySqlHelper.EscapeString(summary), runtime.ToString());
                                m_dbCommand.ExecuteNonQuery();
                                // LastInsertedId is a long; it is narrowed to int to match the
                                // other IDs.
                                programID = (int)m_dbCommand.LastInsertedId;

                                int ratingID = 0;
                                // A non-empty rating code not yet known in this scope is inserted
                                // and added to ratings, so the next block finds it. The new rating
                                // row gets the hub only when a group is selected.
                                if (rating.Length > 0 && !ratings.ContainsKey(rating))
                                {
                                    m_dbCommand.CommandText = string.Format("INSERT INTO program_rating (code) VALUES ('{0}')", MySqlHelper.EscapeString(rating));
                                    m_dbCommand.ExecuteNonQuery();
                                    ratingID = (int)m_dbCommand.LastInsertedId;
                                    ratings.Add(rating, ratingID);

                                    if (hubID != 0)
                                    {
                                        m_dbCommand.CommandText = string.Format("UPDATE program_rating SET hubID={0} WHERE ID={1}", hubID, ratingID);
                                        m_dbCommand.ExecuteNonQuery();
                                    }
                                }

                                // This covers both a code that already existed and one just
                                // inserted above.
                                if (rating.Length > 0 && ratings.ContainsKey(rating))
                                {
                                    m_dbCommand.CommandText = string.Format("UPDATE program SET ratingID={0} WHERE ID={1}", ratings[rating], programID);
                                    m_dbCommand.ExecuteNonQuery();
                                }

                                if (hubID != 0)
                                {
                                    m_dbCommand.CommandText = string.Format("UPDATE program SET hubID={0} WHERE ID={1}", hubID, programID);
                                    m_dbCommand.ExecuteNonQuery();
                                }

                                m_dbCommand.CommandText = string.Format("INSERT INTO program_tag (programID, `key`, `value`, `type`) VALUES ({0}, 'banner', '{1}', 'text')", programID, MySqlHelper.EscapeString(banner));
                                m_dbCommand.ExecuteNonQuery();
                            }
                        }

                        // Waits for the pages started earlier; page 1's episodes come first in the
                        // combined sequence.
                        var responses = await Task.WhenAll(tasks);

                        var episodes = firstResponse.Data.Concat(responses.SelectMany(x => x.Data));

                        Dictionary<int, int> alreadyAddedEpisodes = new Dictionary<int, int>();

                        // Maps the feed episode IDs already stored for this program to their row
                        // IDs; rows with a NULL datafeedID are skipped, so they never match.
                        m_dbCommand.CommandText = string.Format("SELECT ID, datafeedID FROM program_episode WHERE programID={0}", programID);
                        dbReader = m_dbCommand.ExecuteReader();
                        if (dbReader.HasRows)
                        {
                            while (dbReader.Read())
                            {
                                if (!dbReader.IsDBNull(1))
                                {
                                    alreadyAddedEpisodes.Add(dbReader.GetInt32(1), dbReader.GetInt32(0));
                                }
                            }
                        }
                        dbReader.Close();

                        int episodesAdded = 0;
                        bool somethingUpdated = false;
                        // Episodes with no name or an unparseable air date are skipped; a missing
                        // season or episode number is stored as 0.
                        foreach (var episode in episodes)
                        {
                            int id              = episode.Id;
                            int seasonNumber    = episode.AiredSeason ?? 0;
                            int number          = episode.AiredEpisodeNumber ?? 0;
                            string episodeName  = episode.EpisodeName;
                            if (episodeName != null)
                            {
                                episodeName = episodeName.Trim();

                                DateTime firstAired;
                                if (DateTime.TryParse(episode.FirstAired, out firstAired))
                                {
                                    string overview = episode.Overview;
                                    if (overview == null)
                                    {
                                        overview = string.Empty;
                                    }
                                    else
                                    {
                                        overview = overview.Trim();
                                    }

                                    // Existing rows are overwritten with the feed's values;
                                    // updates only set a flag and are not counted.
                                    if (alreadyAddedEpisodes.ContainsKey(episode.Id))
                                    {
                                        somethingUpdated = true;
                                        m_dbCommand.CommandText = string.Format("UPDATE program_episode SET seasonNumber={0}, number={1}, name='{2}', firstAired='{3}', synopsis='{4}' " +
                                                                                    "WHERE ID={5}", seasonNumber, number, MySqlHelper.EscapeString(episodeName), firstAired.ToString(MYSQL_DATE_FORMATTER), MySqlHelper.EscapeString(overview),
                                                                                                    alreadyAddedEpisodes[episode.Id]);
                                        m_dbCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        m_dbCommand.CommandText = string.Format("INSERT INTO program_episode (programID, datafeedID, seasonNumber, number, name, firstAired, synopsis) " +
                                                                                    "VALUES ({0}, {1}, {2}, {3}, '{4}', '{5}', '{6}')", programID, id, seasonNumber, number, MySqlHelper.EscapeString(episodeName),
                                                                                    firstAired.ToString(MYSQL_DATE_FORMATTER), MySqlHelper.EscapeString(overview));
                                        m_dbCommand.ExecuteNonQuery();
                                        episodesAdded++;
                                    }
                                }
                            }
                        }
                        // The added count takes precedence: 2 added and 5 updated shows "Episodes
                        // Added: 2".
                        if (episodesAdded == 0)
                        {
                            if (somethingUpdated)
                            {
                                MessageBox.Show("Episodes Updated");
                            }
                            else
                            {
                                MessageBox.Show("No episodes were added or updated");
                            }
                        }
                        else
                        {
                            MessageBox.Show(string.Format("Episodes Added: {0}", episodesAdded));
                        }
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("Error: " + ee.Message);
                    }
                }
            }

            // Reached after success, a caught error, or an empty selection.
            DBDisconnect();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the text boxes into Globals and rebuilds the connection from them. Preferences
        /// are saved whether or not the connection works. On success, ToggleDBStatus runs before
        /// DBDisconnect because it queries through the open connection.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            Globals.MySQLServer   = textBoxMysqlServer.Text;
            Globals.DatabaseName  = textBoxMysqlDatabase.Text;
            Globals.MySQLUserid   = textBoxMysqlUserid.Text;
            Globals.MySQLPassword = textBoxMysqlPassword.Text;

            DBInit();

            if (DBConnect())
            {
                MessageBox.Show("Successful connection to database.");
                ToggleDBStatus(true);
                DBDisconnect();
            }
            else
            {
                ToggleDBStatus(false);

                MessageBox.Show("Could not connect to database.");
            }

            Globals.WritePreferences();

            Cursor = Cursors.Default;
        }

        private void DBInit()
        {
            // The port comes only from Globals, since the form has no field for it; connect and
            // command timeouts are 30 and 60 seconds.
            string cs = string.Format("data source={0};user id={1};password={2};database={3};port={4};" + 
                                "Connect Timeout=30;Default Command Timeout=60", 
                                Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);
                                
            m_dbConn                = new MySqlConnection(cs);
            m_dbCommand.CommandType = CommandType.Text;
            m_dbCommand.Connection  = m_dbConn;
        }

        /// <summary>
        /// Opens only when not already open, so calling it twice in a row is harmless. Errors are
        /// logged and returned as false instead of thrown.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                if (m_dbConn.State != ConnectionState.Open)
                {
                    m_dbConn.Open();
                }
            }
            catch (Exception e)
            {
                ErrorLog.Log("Error connecting to the database: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Close errors are logged and returned as false; the callers shown ignore the result.
        /// </summary>
        public bool DBDisconnect()
        {
            try
            {
                m_dbConn.Close();
            }
            catch (Exception e)
            {
                ErrorLog.Log("Error disconnecting to the database: " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// FormURL hands back the entered URL through its Tag. FlowConnect's preferences fill the
        /// server and database boxes only when both DBLocation and DBName are non-empty, and the
        /// user ID and password are left untouched.
        /// </summary>
        private void buttonURL_Click(object sender, EventArgs e)
        {
            FormURL frm = new FormURL();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                FlowConnect flow = new FlowConnect((string)frm.Tag);
                if (flow != null)
                {
                    ICollection<FlowPreferenceItem> preferenceItems = flow.GetPreferences();
                    string databaseLocation = preferenceItems.GetValue("DBLocation");
                    string databaseName     = preferenceItems.GetValue("DBName");

                    if (databaseLocation.Length > 0 && databaseName.Length > 0)
                    {
                        textBoxMysqlServer.Text   = databaseLocation;
                        textBoxMysqlDatabase.Text = databaseName;
                    }
                    else
                    {
                        MessageBox.Show("Couldn't get attributes from that url");
                    }
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
        }

        /// <summary>
        /// When ok is true the connection must be open, because the source lookup and the hub query
        /// both run on it. Image 0 is keyed green_light.png and image 1 red_light.png.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            m_dbOK = ok;
            if (ok)
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                m_dataSourceID = 0;
                try
                {
                    SourceTracking sourcetracking = new SourceTracking(m_dbConn, "");
                    // The returned ID becomes m_dataSourceID, which every program lookup and
                    // insert in the import uses.
                    m_dataSourceID = sourcetracking.GetSourceId("OMDb", "OMDb", SourceTracking.SourceType.MetaData, "http://www.omdbapi.com", null);

                    comboBoxContentGroup.Items.Clear();
                    contentGroups.Clear();

                    // "Global" is added before the hubs; the combo box is sorted, so its position
                    // in the list follows the sort order.
                    comboBoxContentGroup.Items.Add("Global");
                    contentGroups.Add("Global", 0);

                    m_dbCommand.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                    MySqlDataReader dbReader = m_dbCommand.ExecuteReader();
                    if (dbReader.HasRows)
                    {
                        while (dbReader.Read())
                        {
                            int hubID = dbReader.GetInt32(0);
                            string name = dbReader.GetString(1);
                            // A hub name that repeats keeps the first ID, and the combo box shows
                            // it once.
                            if (!contentGroups.ContainsKey(name))
                            {
                                contentGroups.Add(name, hubID);
                                comboBoxContentGroup.Items.Add(name);
                            }
                        }
                    }
                    dbReader.Close();

                    comboBoxContentGroup.Text = "Global";
                }
                catch (Exception e)
                {
                    // A failure here is only logged; m_dbOK stays true, so the controls are still
                    // enabled with whatever groups were loaded.
                    ErrorLog.Log(e.Message);
                }
            }
            else
            {
                pictureBoxDBStatus.Image = imageListStatus.Images[1];
            }

            // This one chained assignment enables or disables the group selector and both buttons
            // together from m_dbOK.
            comboBoxContentGroup.Enabled = buttonGetEpisodes.Enabled
                    = buttonSearchSeries.Enabled
                    = m_dbOK;
         }

        /// <summary>
        /// Runs on the worker thread and touches no controls. Its results reach the UI only through
        /// the connection state and the two update fields.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DBInit();
            // A failed connection is only logged inside DBConnect; RunWorkerCompleted detects it
            // from the connection state.
            DBConnect();

            try
            {
                m_upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);
                if (!m_upToDate)
                {
                    m_currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
                }
            }
            catch (Exception ex)
            {
                // On an exception m_upToDate keeps its initial true, so no update prompt appears.
                ErrorLog.Log(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread and judges the connection by its state, because DoWork discards
        /// DBConnect's result.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (m_dbConn.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnect();
            }
            else
            {
                ToggleDBStatus(false);
            }

            panelLoading.Visible = false;

            if (!m_upToDate)
            {
                // An empty version means GetCurrentVersion found no entry for this product.
                if (m_currentVersion.Length == 0)
                {
                    MessageBox.Show(string.Format("{0} is not in the Check For Updates database", Application.ProductName));
                }
                else
                {
                    new FormUpdate().ShowDialog();
                }
            }
        }

        private void listBoxSeries_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the import handler; the handler reads neither sender nor event args, so
            // passing nulls is enough.
            buttonGetEpisodes_Click(null, null);
        }
    }
}
