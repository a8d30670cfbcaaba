/*
 * Checks that the two new-password boxes agree before any database work. It then runs one update
 * that both verifies the old password and writes the new one. The number of affected rows returned
 * picks the outcome.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Changes the signed-in user's password: the current one must match the stored MD5 hash and
    /// the new one is written twice; the new hash replaces the old one.
    /// </summary>
    public class ChangePassword : Form
    {
        public ChangePassword()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive. The only rule on the new password is
            // that both boxes match, and two empty boxes also match.
            if (textBoxNew.Text != textBoxNew2.Text)
            {
                MessageBox.Show(this, "The new password and its confirmation are not the same.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // The row is matched on the current password too, so a wrong one changes nothing.
            int found = Statement.Execute(this, "UPDATE {0}users SET Password = @New WHERE ((Id = @Id) AND (Password = @Password));",
                new MySqlParameter("@New", textBoxNew.Text.MD5()),
                new MySqlParameter("@Id", Globals.IdUser),
                new MySqlParameter("@Password", textBoxPassword.Text.MD5()));
            // A result of 0 means the id and old hash matched no row. A result of 1 closes the
            // form. Any other value shows nothing and keeps the form open.
            if (found == 0)
            {
                MessageBox.Show(this, "The current password is wrong.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            else if (found == 1)
            {
                this.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxNew;
        private System.Windows.Forms.TextBox textBoxNew2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxNew = new System.Windows.Forms.TextBox();
            this.textBoxNew2 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Current password :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Text = "New password :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.Text = "New password again :";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(150, 20);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxPassword.TabIndex = 0;
            // 
            // textBoxNew
            // 
            this.textBoxNew.Location = new System.Drawing.Point(150, 50);
            this.textBoxNew.Name = "textBoxNew";
            this.textBoxNew.PasswordChar = '*';
            this.textBoxNew.Size = new System.Drawing.Size(200, 20);
            this.textBoxNew.TabIndex = 1;
            // 
            // textBoxNew2
            // 
            this.textBoxNew2.Location = new System.Drawing.Point(150, 80);
            this.textBoxNew2.Name = "textBoxNew2";
            this.textBoxNew2.PasswordChar = '*';
            this.textBoxNew2.Size = new System.Drawing.Size(200, 20);
            this.textBoxNew2.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(150, 115);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "&Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(255, 115);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxNew);
            this.Controls.Add(this.textBoxNew2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
