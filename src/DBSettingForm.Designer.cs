namespace TalvoVia
{
    partial class DBSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            host = new Krypton.Toolkit.KryptonTextBox();
            db = new Krypton.Toolkit.KryptonTextBox();
            user = new Krypton.Toolkit.KryptonTextBox();
            password = new Krypton.Toolkit.KryptonTextBox();
            port = new System.Windows.Forms.NumericUpDown();
            BtnSave = new Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)port).BeginInit();
            SuspendLayout();
            // 
            // host
            // 
            host.Location = new System.Drawing.Point(72, 30);
            host.Name = "host";
            host.Size = new System.Drawing.Size(100, 23);
            host.TabIndex = 0;
            host.Text = "127.0.0.1";
            // 
            // db
            // 
            db.Location = new System.Drawing.Point(72, 59);
            db.Name = "db";
            db.Size = new System.Drawing.Size(100, 23);
            db.TabIndex = 1;
            db.Text = "jhcisdb";
            // 
            // user
            // 
            user.Location = new System.Drawing.Point(72, 88);
            user.Name = "user";
            user.Size = new System.Drawing.Size(100, 23);
            user.TabIndex = 2;
            user.Text = "root";
            // 
            // password
            // 
            password.Location = new System.Drawing.Point(72, 117);
            password.Name = "password";
            password.PasswordChar = '●';
            password.Size = new System.Drawing.Size(100, 23);
            password.TabIndex = 3;
            password.Text = "123456";
            password.UseSystemPasswordChar = true;
            // 
            // port
            // 
            port.Location = new System.Drawing.Point(189, 30);
            port.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            port.Name = "port";
            port.Size = new System.Drawing.Size(62, 23);
            port.TabIndex = 5;
            port.Value = new decimal(new int[] { 3333, 0, 0, 0 });
            // 
            // BtnSave
            // 
            BtnSave.Location = new System.Drawing.Point(189, 115);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new System.Drawing.Size(90, 25);
            BtnSave.TabIndex = 6;
            BtnSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            BtnSave.Values.Text = "Save";
            BtnSave.Click += BtnSave_Click;
            // 
            // DBSettingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(328, 158);
            Controls.Add(BtnSave);
            Controls.Add(port);
            Controls.Add(password);
            Controls.Add(user);
            Controls.Add(db);
            Controls.Add(host);
            Name = "DBSettingForm";
            Text = "DataBase Setting";
            Load += DBSettingForm_Load;
            ((System.ComponentModel.ISupportInitialize)port).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Krypton.Toolkit.KryptonTextBox host;
        private Krypton.Toolkit.KryptonTextBox db;
        private Krypton.Toolkit.KryptonTextBox user;
        private Krypton.Toolkit.KryptonTextBox password;
        private System.Windows.Forms.NumericUpDown port;
        private Krypton.Toolkit.KryptonButton BtnSave;
    }
}
