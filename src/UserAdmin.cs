/*
 * Account administration over the users table, open only in admin mode. refreshUsers reloads the
 * name list after every successful add or delete. The selection handler fetches the chosen
 * account's email and comment through Program. Both writes go through Statement.Execute, which
 * shows its own error and returns -1 on failure.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// For the administrator: lists the accounts (the selected one's email and comment shown
    /// below), adds an account with its password hash and a generated key pair, deletes the
    /// selected one. Anyone else gets a message and the window closes.
    /// </summary>
    public class UserAdmin : Form
    {
        public UserAdmin()
        {
            InitializeComponent();
        }

        private void UserAdmin_Load(object sender, EventArgs e)
        {
            // Checked in Load, before any query runs, so a non-admin never gets the account list;
            // the return below skips refreshUsers.
            if (!Globals.AdminMode)
            {
                MessageBox.Show(this, "Only the administrator can edit the users.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Closed once Load is over: a form closed inside Load stays listed in
                // Application.OpenForms under Mono.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            refreshUsers();
        }

        /// <summary>
        /// Also blanks the two detail labels, since clearing the list drops the selection they
        /// described; names come back sorted in ascending order.
        /// </summary>
        private void refreshUsers()
        {
            listBox1.Items.Clear();
            labelEmail.Text = "";
            labelComment.Text = "";
            string Sql = "SELECT Name FROM " + Globals.qSYSTEM + "users ORDER BY Name ASC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        listBox1.Items.Add(reader.GetString(0));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 after the list is cleared or when nothing is chosen; refreshUsers
            // has already blanked the labels.
            if (listBox1.SelectedIndex == -1)
                return;
            string user = listBox1.SelectedItem.ToString();
            // Email and comment are fetched by account name, each by its own lookup in Program.
            labelEmail.Text = Program.ReturnUserEmail(sender, e, user);
            labelComment.Text = Program.ReturnUserComment(sender, e, user);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Login lowercases the name it looks up, so the account is stored the same way.
            string user = textBoxName.Text.Trim().ToLower();
            // Only the name is required; the email is stored trimmed and the comment as typed.
            if (user == "")
            {
                MessageBox.Show(this, "Please write the user name.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // One FennoNoFunction yields both values: GenerateKey(32) for PrivateKeySystem and
            // GenerateKey(16) for PrivateIVSystem. The password is stored only as its MD5 string.
            FennoNoFunction keys = new FennoNoFunction();
            // Success means exactly one inserted row; on -1 Statement has already shown the error,
            // and the boxes keep their text for another try.
            if (Statement.Execute(this, "INSERT INTO {0}users (Id, Name, Email, Comment, Password, PrivateKeySystem, PrivateIVSystem) VALUES (@Id, @Name, @Email, @Comment, @Password, @Key, @IV);",
                new MySqlParameter("@Id", Guid.NewGuid().ToString()),
                new MySqlParameter("@Name", user),
                new MySqlParameter("@Email", textBoxEmail.Text.Trim()),
                new MySqlParameter("@Comment", textBoxComment.Text),
                new MySqlParameter("@Password", textBoxPassword.Text.MD5()),
                new MySqlParameter("@Key", keys.GenerateKey(32)),
                new MySqlParameter("@IV", keys.GenerateKey(16))) == 1)
            {
                // The inputs, password included, are cleared only after the insert, and the list
                // reloads to show the new name.
                textBoxName.Text = "";
                textBoxPassword.Text = "";
                textBoxEmail.Text = "";
                textBoxComment.Text = "";
                refreshUsers();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex == -1)
                return;
            string user = listBox1.SelectedItem.ToString();
            // The question defaults to No (Button2), so pressing Enter does not delete.
            if (MessageBox.Show(this, "Do you want to delete the user " + user + "?", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) != DialogResult.Yes)
                return;

            // Any result but -1 reloads the list, including 0 rows when the name was already gone,
            // so the list catches up with the table.
            if (Statement.Execute(this, "DELETE FROM {0}users WHERE Name = @Name;", new MySqlParameter("@Name", user)) != -1)
                refreshUsers();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Button buttonAdd;

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(20, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 160);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(20, 190);
            this.labelEmail.Name = "labelEmail";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(20, 210);
            this.labelComment.Name = "labelComment";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(20, 235);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(95, 27);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "&Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Name :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 53);
            this.label2.Name = "label2";
            this.label2.Text = "Password :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 83);
            this.label3.Name = "label3";
            this.label3.Text = "Email :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 113);
            this.label4.Name = "label4";
            this.label4.Text = "Comment :";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(310, 20);
            this.textBoxName.MaxLength = 100;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 20);
            this.textBoxName.TabIndex = 2;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(310, 50);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxPassword.TabIndex = 3;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(310, 80);
            this.textBoxEmail.MaxLength = 200;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(200, 20);
            this.textBoxEmail.TabIndex = 4;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(310, 110);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(200, 20);
            this.textBoxComment.TabIndex = 5;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(310, 145);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(95, 27);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // UserAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 280);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UserAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Admin User";
            this.Load += new System.EventHandler(this.UserAdmin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
