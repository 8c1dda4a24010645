/*
 * Drives the whole program through its main form on one shared STA thread, answering every dialog
 * it opens and recording each dialog's text. Each test's constructor first clears the test tables,
 * deletes the versions list and writes preferences for the test database. A test then runs one or
 * more jobs on the open form, clicking buttons and reading controls through reflection. Finally it
 * checks the recorded messages and the database rows.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MineRia;
using MySql.Data.MySqlClient;
using ReaderUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TVDB_Reader.Tests
{
    /// <summary>
    /// Runs each job through FormMain as Program starts it, on the tvdb_test database that setup.sh
    /// makes, with the TvDbSharper stand-in reading the catalogue that TVDB_DATA names.
    /// </summary>
    public class FormMainTests
    {
        private const string FOLDER     = "/tmp/tvdb_reader_tests";
        private const string CATALOGUE  = FOLDER + "/catalogue.json";
        private const string CONNECTION = "server=localhost;user id=tvdb;password=tvdb;database=tvdb_test";

        private List<string> m_messages = new List<string>();
        private string       m_url;

        public FormMainTests()
        {
            // Preferences and logs go to the tests' folder, not the user's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", FOLDER + "/config");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", FOLDER + "/data");
            Directory.CreateDirectory(FOLDER);
            // Each test starts with no versions list; only a test that writes one sees the update
            // dialog.
            File.Delete(FOLDER + "/versions.txt");
            // Starting from empty tables makes every row count below exact. DELETE keeps MySQL's
            // auto-increment counters, so tests read IDs back instead of assuming 1.
            Query("DELETE FROM source; DELETE FROM sr_users_hub; DELETE FROM program; DELETE FROM program_rating; DELETE FROM program_episode; DELETE FROM program_tag");

            Globals.MySQLServer   = "localhost";
            Globals.DatabaseName  = "tvdb_test";
            Globals.MySQLUserid   = "tvdb";
            Globals.MySQLPassword = "tvdb";
            Globals.MySQLPort     = 3306;
            // FormMain loads these saved preferences on start, which is how it reaches the test
            // database.
            Globals.WritePreferences();

            // CodeBase is a file URI; LocalPath turns it into a path, and the climb reaches the
            // catalogue kept beside the stub. WriteCatalogue replaces this for the tests that use
            // it.
            Environment.SetEnvironmentVariable("TVDB_DATA", new Uri(typeof(FormMainTests).Assembly.CodeBase).LocalPath + "/../../../../../stubs/TvDbSharper/catalogue.json");
        }

        [Fact]
        public void StartShowsDatabaseStatusAndContentGroups()
        {
            // ErrorLog writes here, under the product name TVDB_Reader.
            string logs   = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TVDB_Reader", "Logs");
            string oldLog = Path.Combine(logs, "old.log");
            string newLog = Path.Combine(logs, "new.log");
            Directory.CreateDirectory(logs);
            File.WriteAllText(oldLog, "");
            // At 31 and 29 days, the two files fall on either side of the start-up clean-up: the
            // old one must go and the new one stay.
            File.SetLastWriteTime(oldLog, DateTime.Now.AddDays(-31));
            File.WriteAllText(newLog, "");
            File.SetLastWriteTime(newLog, DateTime.Now.AddDays(-29));
            // Port 1 makes the start-up connection fail.
            Globals.MySQLPort = 1;
            Globals.WritePreferences();

            Run(form =>
            {
                Assert.False(Field<Button>(form, "buttonSearchSeries").Enabled);
                Assert.False(Field<Button>(form, "buttonGetEpisodes").Enabled);
                Assert.False(Field<ComboBox>(form, "comboBoxContentGroup").Enabled);
            });
            Assert.False(File.Exists(oldLog));
            Assert.True(File.Exists(newLog));
            Assert.Contains("Application Launched", File.ReadAllText(Path.Combine(logs, DateTime.Now.ToString("yyyy-MM-dd") + ".log")));

            // 'Global' is not a row here, so the form adds it ahead of the hub names. The names
            // come sorted: Kids before Sports, though Kids was inserted second.
            Query("INSERT INTO sr_users_hub (hub_name) VALUES ('Sports'), ('Kids')");
            Globals.MySQLPort = 3306;
            Globals.WritePreferences();
            Run(form =>
            {
                Assert.Equal("tvdb", Field<TextBox>(form, "textBoxMysqlUserid").Text);
                Assert.True(Field<Button>(form, "buttonSearchSeries").Enabled);
                Assert.Equal(new[] { "Global", "Kids", "Sports" }, Field<ComboBox>(form, "comboBoxContentGroup").Items.Cast<string>());
            });
            // A failed connection at start-up still opens no dialog.
            Assert.Empty(m_messages);
        }

        [Fact]
        public void StartOpensFormUpdateWhenANewerVersionIsListed()
        {
            // 999.0 is above any version the program reports, so start-up must open FormUpdate.
            File.WriteAllText(FOLDER + "/versions.txt", "TVDB_Reader=999.0\n");
            Run(form => { });
            Assert.Equal(new[] { "FormUpdate" }, m_messages);
        }

        [Fact]
        public void CheckForUpdatesComparesWithTheListedVersion()
        {
            // The Other line is skipped when looking up Reader.
            File.WriteAllText(FOLDER + "/versions.txt", "Other=9.0\nReader=1.2.0\n");
            Assert.False(CheckForUpdates.IsUpToDate("Reader", "1.1.9"));
            Assert.True(CheckForUpdates.IsUpToDate("Reader", "1.2.0"));
            // Version compares each part as a number, so 1.10.0 >= 1.2.0 because 10 > 2, whereas a
            // string comparison would put it below.
            Assert.True(CheckForUpdates.IsUpToDate("Reader", "1.10.0"));
            // A product that is not listed gives an empty version and so is never up to date.
            Assert.False(CheckForUpdates.IsUpToDate("Missing", "1.0.0"));
            Assert.Equal("1.2.0", CheckForUpdates.GetCurrentVersion("Reader"));
            Assert.Equal("", CheckForUpdates.GetCurrentVersion("Missing"));
        }

        [Fact]
        public void TestConnectionSavesPreferencesAndKeepsOneSource()
        {
            Run(form =>
            {
                int sourceID = Field<int>(form, "m_dataSourceID");
                Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Field<TextBox>(form, "textBoxMysqlPassword").Text = "wrong";
                // A failed test connection still saves what was typed, as the ReadPreferences call
                // shows.
                Click(form, "buttonTestDBConnect");
                Assert.False(Field<Button>(form, "buttonSearchSeries").Enabled);
                Globals.ReadPreferences();
                Assert.Equal("wrong", Globals.MySQLPassword);

                Field<TextBox>(form, "textBoxMysqlPassword").Text = "tvdb";
                Click(form, "buttonTestDBConnect");
                Assert.True(Field<Button>(form, "buttonSearchSeries").Enabled);
                Assert.NotEqual(0, sourceID);
                // A second successful connection finds the existing source row instead of adding
                // one; the count of one source row checks the same thing.
                Assert.Equal(sourceID, Field<int>(form, "m_dataSourceID"));
            });
            Assert.Equal(new[] { "Could not connect to database.", "Successful connection to database." }, m_messages);
            Assert.Equal(1L, Query("SELECT COUNT(*) FROM source"));
        }

        [Fact]
        public void GetDBInfoFromURLFillsServerAndDatabase()
        {
            // AnswerDialogs types this URL into FormURL each time it opens.
            m_url = new Uri(FOLDER + "/flow.txt").AbsoluteUri;
            Run(form =>
            {
                Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                File.WriteAllText(FOLDER + "/flow.txt", "DBLocation=db.example\nDBName=programs\n");
                Click(form, "buttonURL");
                // This list lacks DBName, so the second click reports an error. The server field
                // keeps db.example rather than taking other.example, so a partial list changes
                // nothing.
                File.WriteAllText(FOLDER + "/flow.txt", "DBLocation=other.example\n");
                Click(form, "buttonURL");
                Assert.Equal("db.example", Field<TextBox>(form, "textBoxMysqlServer").Text);
                Assert.Equal("programs", Field<TextBox>(form, "textBoxMysqlDatabase").Text);
            });
            Assert.Equal(new[] { "Couldn't get attributes from that url" }, m_messages);
        }

        [Fact]
        public void SearchListsMatchingNamesSorted()
        {
            Run(form =>
            {
                // Upper case still matches, because the stub's search ignores case.
                Search(form, "HARBOUR");
                Assert.Equal(new[] { "Harbour Lights", "Harbour Patrol" }, Field<ListBox>(form, "listBoxSeries").Items.Cast<string>());
                Assert.Equal("2", Field<TextBox>(form, "textBoxResults").Text);
            });
        }

        [Fact]
        public void GetEpisodesImportsSeriesIntoContentGroup()
        {
            Query("INSERT INTO sr_users_hub (hub_name) VALUES ('Kids')");
            // The only hub row, so ExecuteScalar's first row is its ID.
            long hubID = Convert.ToInt64(Query("SELECT ID FROM sr_users_hub"));
            Run(form =>
            {
                Field<ComboBox>(form, "comboBoxContentGroup").SelectedItem = "Kids";
                Search(form, "harbour");
                Import(form, "Harbour Lights");
                Import(form, "Harbour Patrol");
            });
            Assert.Equal(new[] { "Episodes Added: 3", "Episodes Added: 2" }, m_messages);
            Assert.Equal(1L, Query("SELECT COUNT(*) FROM program_rating"));
            // CONCAT_WS packs every check into one string: 1 when the program points at the only
            // source, then the program's hub, the rating code and its hub, the banner tag, and
            // finally an episode count of 3. With hub ID 5 the expected string starts 1,5,TV-PG,5.
            Assert.Equal(string.Format("1,{0},TV-PG,{0},https://www.thetvdb.com/banners/graphical/101-g.jpg,3", hubID),
                         Query("SELECT CONCAT_WS(',', p.sourceID = s.ID, p.hubID, r.code, r.hubID, t.value, (SELECT COUNT(*) FROM program_episode e WHERE e.programID = p.ID)) " +
                               "FROM program p JOIN source s JOIN program_rating r ON r.ID = p.ratingID JOIN program_tag t ON t.programID = p.ID WHERE p.name = 'Harbour Lights'"));
        }

        [Fact]
        public void GetEpisodesAgainUpdatesChangedEpisodes()
        {
            WriteCatalogue("2020-01-01", new[] { "Old Name" });
            Run(form =>
            {
                Search(form, "Lighthouse");
                Import(form, "Lighthouse");
                WriteCatalogue("2020-01-01", new[] { "New Name" });
                // The second import sees the same episode under a new name.
                Import(form, "Lighthouse");
            });
            Assert.Equal(new[] { "Episodes Added: 1", "Episodes Updated" }, m_messages);
            // One name, not two, shows the episode row was updated in place and not added again.
            Assert.Equal("New Name", Query("SELECT GROUP_CONCAT(name) FROM program_episode"));
        }

        [Fact]
        public void GetEpisodesWithoutFirstAiredWritesNothing()
        {
            // The series has no first-aired date, though its episode has one; neither a program
            // nor an episode row may be written.
            WriteCatalogue("", new[] { "Pilot" });
            Run(form =>
            {
                Search(form, "Lighthouse");
                Import(form, "Lighthouse");
            });
            Assert.Equal(new[] { "No episodes added" }, m_messages);
            Assert.Equal(0L, Query("SELECT (SELECT COUNT(*) FROM program) + (SELECT COUNT(*) FROM program_episode)"));
        }

        [Fact]
        public void GetEpisodesImportsEveryPage()
        {
            // 250 episodes fill three stub pages of 100, 100 and 50.
            WriteCatalogue("2020-01-01", Enumerable.Range(1, 250).Select(i => "Episode " + i));
            Run(form =>
            {
                Search(form, "Lighthouse");
                Import(form, "Lighthouse");
            });
            Assert.Equal(new[] { "Episodes Added: 250" }, m_messages);
            // IDs 1, 101 and 250 are the first episode of page 1, the first of page 2 and the last
            // of page 3. They must come back in that insert order.
            Assert.Equal("1,101,250", Query("SELECT GROUP_CONCAT(datafeedID ORDER BY ID) FROM program_episode WHERE datafeedID IN (1, 101, 250)"));
        }

        /// <summary>
        /// A catalogue of one series, Lighthouse, with an episode for each name.
        /// </summary>
        private static void WriteCatalogue(string firstAired, IEnumerable<string> episodeNames)
        {
            // Episode IDs run from 1. Every episode airs on the same fixed date, and only the
            // series date comes from the argument; doubled braces are literal braces in
            // string.Format.
            string episodes = string.Join(",", episodeNames.Select((name, i) => string.Format("{{\"Id\": {0}, \"EpisodeName\": \"{1}\", \"FirstAired\": \"2020-01-01\"}}", i + 1, name)));
            File.WriteAllText(CATALOGUE, string.Format("[{{\"Id\": 7, \"SeriesName\": \"Lighthouse\", \"FirstAired\": \"{0}\", \"Episodes\": [{1}]}}]", firstAired, episodes));
            // The stub rereads this file on each call, so rewriting it mid-test changes the next
            // import.
            Environment.SetEnvironmentVariable("TVDB_DATA", CATALOGUE);
        }

        private static void Search(FormMain form, string text)
        {
            Field<TextBox>(form, "textBoxSeries").Text = text;
            Click(form, "buttonSearchSeries");
        }

        private static void Import(FormMain form, string name)
        {
            Field<ListBox>(form, "listBoxSeries").SelectedItem = name;
            Click(form, "buttonGetEpisodes");
        }

        private static void Click(FormMain form, string button)
        {
            Field<Button>(form, button).PerformClick();
            // PerformClick runs the handler on this thread. Pumping until the cursor is back to
            // Default lets the timer answer dialogs the handler opens.
            Pump(() => form.Cursor == Cursors.Default);
        }

        /// <summary>
        /// Starts FormMain, as Program does, on the one thread that runs every form of the tests,
        /// waits for the loading panel to hide, then runs the job. Every dialog the program opens
        /// is answered and its text kept.
        /// </summary>
        private void Run(Action<FormMain> job)
        {
            // An exception on the form thread, such as a failed Assert, is captured here and
            // rethrown on the test thread with its stack trace.
            ExceptionDispatchInfo error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            s_formThread.Add(() =>
            {
                try
                {
                    using (FormMain form = new FormMain())
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        // This Windows Forms timer ticks on the form thread. Modal loops also
                        // dispatch its ticks, so a message box opened by the program gets closed
                        // and its Show call returns.
                        timer.Tick += (sender, e) => AnswerDialogs(form);
                        timer.Start();
                        form.Show();
                        // The job starts only after start-up hides the loading panel.
                        Pump(() => !Field<Panel>(form, "panelLoading").Visible);
                        job(form);
                    }
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            });
            // Blocks the test thread until the job has finished or failed.
            done.WaitOne();
            error?.Throw();
        }

        /// <summary>
        /// Static, so every test shares the one thread. Test parallelization is disabled for the
        /// assembly, so jobs run one at a time.
        /// </summary>
        private static readonly BlockingCollection<Action> s_formThread = StartFormThread();

        private static BlockingCollection<Action> StartFormThread()
        {
            BlockingCollection<Action> jobs = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action job in jobs.GetConsumingEnumerable())
                {
                    job();
                }
            });
            // A background thread does not keep the test process alive after the runs end.
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment for its forms and dialogs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return jobs;
        }

        private void AnswerDialogs(FormMain form)
        {
            // ToArray takes a copy first, because closing a dialog changes Application.OpenForms
            // during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(x => x != form && x.Visible).ToArray())
            {
                if (dialog is FormURL)
                {
                    Field<TextBox>(dialog, "textBoxURL").Text = m_url;
                    Field<Button>(dialog, "buttonOK").PerformClick();
                }
                else
                {
                    // The text of any other dialog is read from its form's private msgbox_text
                    // field.
                    m_messages.Add(dialog is FormUpdate ? "FormUpdate" : Field<string>(dialog, "msgbox_text"));
                    dialog.Close();
                }
            }
        }

        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                // After 30 seconds without the condition, the test fails instead of hanging.
                Assert.True(DateTime.Now < end, "The program did not finish within 30 seconds.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField gives null for a wrong name, and the call then throws
            // NullReferenceException; an int field is unboxed by the cast.
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static object Query(string sql)
        {
            using (MySqlConnection dbConn = new MySqlConnection(CONNECTION))
            {
                dbConn.Open();
                // Returns the first column of the first row. MySQL gives COUNT(*) as BIGINT, which
                // arrives as long, hence the 1L and 0L in the asserts.
                return new MySqlCommand(sql, dbConn).ExecuteScalar();
            }
        }
    }
}
