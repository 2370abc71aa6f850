/*
 * Edits MySQL connection settings kept in dbconfig.json in the working directory. On load,
 * LoadConfig fills the controls from that file. Save builds a DbConfig from the controls, turns it
 * into a connection string, and writes the file only after a test connection opens. On any
 * exception the file is untouched and the form stays open showing the error.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;

namespace TalvoVia
{
    public partial class DBSettingForm : Form
    {
        public DBSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If reading or parsing fails, including a JSON null that leaves cfg null, the designer
        /// defaults stay in place.
        /// </summary>
        private void LoadConfig()
        {
            if (File.Exists("dbconfig.json"))
            {
                try
                {
                    string json = File.ReadAllText("dbconfig.json");
                    var cfg = JsonConvert.DeserializeObject<DbConfig>(json);
                    host.Text = cfg.host;
                    port.Text = cfg.port.ToString();
                    db.Text = cfg.database;
                    user.Text = cfg.user;
                    password.Text = cfg.password;
                }
                catch { /* ignore broken config */ }
            }
        }

        private void DBSettingForm_Load(object sender, EventArgs e)
        {
            LoadConfig();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric port box falls back to 3306. The password is not trimmed, so
            // its spaces are kept.
            var cfg = new DbConfig
            {
                host = host.Text.Trim(),
                port = int.TryParse(port.Text.Trim(), out int p) ? p : 3306,
                database = db.Text.Trim(),
                user = user.Text.Trim(),
                password = password.Text
            };

            var builder = new MySqlConnectionStringBuilder
            {
                Server = cfg.host,
                Port = (uint)cfg.port,
                UserID = cfg.user,
                Password = cfg.password,
                Database = cfg.database,
                CharacterSet = "utf8"
            };
            string connStr = builder.ConnectionString;

            try
            {
                using var conn = new MySqlConnection(connStr);
                // Opening the connection is the test: if it throws, the catch runs before anything
                // is written.
                conn.Open();
                conn.Close();

                File.WriteAllText("dbconfig.json", JsonConvert.SerializeObject(cfg, Formatting.Indented));

                MessageBox.Show("เชื่อมต่อสำเร็จ และบันทึกการตั้งค่าแล้ว", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("❌ เชื่อมต่อฐานข้อมูลไม่สำเร็จ: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// These property names are the JSON keys that Save writes and LoadConfig reads back.
        /// </summary>
        public class DbConfig
        {
            public string host { get; set; }
            public int port { get; set; }
            public string database { get; set; }
            public string user { get; set; }
            public string password { get; set; }
        }
    }
}
