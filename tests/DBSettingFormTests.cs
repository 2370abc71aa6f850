/*
 * Tests DBSettingForm, which reads and writes dbconfig.json in the working directory, by running
 * each test in a fresh temporary directory. A Windows Forms timer closes the newest open window
 * every 300 ms while any message loop runs, and records its title, so the tests can tell which
 * windows appeared. The constructor switches into the directory and starts the timer; Dispose
 * undoes both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TalvoVia.Tests
{
    // One class, so the tests that change the process's working directory never run side by side.
    public class DBSettingFormTests : IDisposable
    {
        private readonly string home = Directory.GetCurrentDirectory();
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly List<string> closed = new List<string>();
        /// <summary>
        /// Windows Forms Timer: Tick fires only while messages are pumped, so a form shown with
        /// Show stays open until a modal loop runs.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 300 };

        public DBSettingFormTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            // In a message loop (Application.Run, or a MessageBox's), closes the newest window and keeps its title.
            timer.Tick += (s, e) =>
            {
                Form last = Application.OpenForms[Application.OpenForms.Count - 1];
                closed.Add(last.Text);
                last.Close();
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            // The home directory is restored before the delete, because Windows refuses to delete
            // the process's current directory.
            Directory.SetCurrentDirectory(home);
            Directory.Delete(dir, true);
        }

        private static DBSettingForm ShowForm()
        {
            var form = new DBSettingForm();
            // Show rather than ShowDialog, so the test goes on; showing the form runs its Load
            // handler.
            form.Show();
            return form;
        }

        private static string[] Fields(Form form) =>
            new[] { "host", "port", "db", "user", "password" }.Select(name => form.Controls[name].Text).ToArray();

        [Fact]
        public void StartRunsTheSettingWindowUntilItCloses()
        {
            // Returns only after the timer closes the setting window that Application.Run keeps
            // open.
            typeof(DBSettingForm).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal(new[] { "DataBase Setting" }, closed);
        }

        [Fact]
        public void LoadFillsTheFieldsFromDbConfig()
        {
            // The numeric port 3307 comes back as the text "3307"; the padded password stays as
            // written.
            File.WriteAllText("dbconfig.json", "{\"host\":\"db.local\",\"port\":3307,\"database\":\"shop\",\"user\":\"ann\",\"password\":\" pw \"}");

            using var form = ShowForm();

            Assert.Equal(new[] { "db.local", "3307", "shop", "ann", " pw " }, Fields(form));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("null")]
        [InlineData("{ broken")]
        public void LoadKeepsTheDesignerDefaultsWithoutAUsableFile(string json)
        {
            if (json != null)
            {
                File.WriteAllText("dbconfig.json", json);
            }

            using var form = ShowForm();

            Assert.Equal(new[] { "127.0.0.1", "3333", "jhcisdb", "root", "123456" }, Fields(form));
        }

        [Fact]
        public void SaveWritesTheTrimmedSettingsAndClosesOnSuccess()
        {
            using var form = ShowForm();
            form.Controls["host"].Text = " 127.0.0.1 ";
            form.Controls["db"].Text = " jhcisdb ";
            form.Controls["user"].Text = " root ";

            ((Button)form.Controls["BtnSave"]).PerformClick();

            // The Success box is closed by the timer, then the form closes itself; the file shows
            // host, database and user trimmed, with the port as a number.
            Assert.Equal(new[] { "Success" }, closed);
            Assert.True(form.IsDisposed);
            Assert.Equal("{\n  \"host\": \"127.0.0.1\",\n  \"port\": 3333,\n  \"database\": \"jhcisdb\",\n  \"user\": \"root\",\n  \"password\": \"123456\"\n}",
                File.ReadAllText("dbconfig.json").Replace("\r\n", "\n"));
        }

        [Fact]
        public void SaveShowsTheErrorAndKeepsTheFileAndWindowOnFailure()
        {
            const string earlier = "{\"host\":\"127.0.0.1\",\"port\":3333,\"database\":\"jhcisdb\",\"user\":\"root\",\"password\":\"123456 \"}";
            File.WriteAllText("dbconfig.json", earlier);
            using var form = ShowForm();

            // The server's password is 123456: the trailing space, kept as typed, makes it wrong.
            ((Button)form.Controls["BtnSave"]).PerformClick();

            Assert.Equal(new[] { "Error" }, closed);
            // On failure the form stays open and the earlier file is left untouched.
            Assert.True(form.Visible);
            Assert.Equal(earlier, File.ReadAllText("dbconfig.json"));
        }
    }
}
