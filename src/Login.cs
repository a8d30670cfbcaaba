/*
 * Counts rows in the MySQL users table that match both the typed name and the password's MD5()
 * value. Main opens only when exactly one row matches and all three Program loaders succeed. Login
 * is then hidden rather than closed, and closing Main closes it in turn.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// The start window: the user name and password are checked against the stored MD5 hash, then
    /// the config, the account and the key files are read and Main opens.
    /// </summary>
    public class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed and lowered, so " Admin " is looked up as "admin", but the
            // password is used exactly as typed.
            string user = textBoxUser.Text.Trim().ToLower();
            if (user == "")
            {
                MessageBox.Show(this, "Please write the user name.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // Only the table prefix from Globals.qSYSTEM is concatenated into the SQL; the name
            // and password go in as parameters.
            string Sql = "SELECT COUNT(*) FROM " + Globals.qSYSTEM + "users WHERE ((Name = @Name) AND (Password = @Password));";
            long found = 0;
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@Name", user);
                cmd.Parameters.AddWithValue("@Password", textBoxPassword.Text.MD5());
                // ExecuteScalar returns the COUNT(*) value, which Convert.ToInt64 turns into the
                // number of matching rows.
                found = Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            finally
            {
                // Runs both after a successful count and after a caught error, so the connection
                // is released before either return.
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }

            if (found != 1)
            {
                MessageBox.Show(this, "The user name or the password is wrong.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // The && operators short-circuit: the account is read only if the config read
            // succeeded, and the key file only if both did. Any false result leaves Login open.
            if (Program.fileConfigRead(sender, e) && Program.ReadAccountUser(sender, e, user) && Program.LoadSystemFile(sender, e))
            {
                Main main = new Main(user, textBoxPassword.Text);
                main.FormClosed += delegate { this.Close(); };
                this.Hide();
                main.Show();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "User :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Text = "Password :";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(100, 20);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(200, 20);
            this.textBoxUser.TabIndex = 0;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(100, 50);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxPassword.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(100, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Login";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FennoNo Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
