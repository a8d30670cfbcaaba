/*
 * Loads the user's magic word by user name and writes the edited text back by user id. The dialog
 * closes only when the write succeeds.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Shows the signed-in user's magic word and stores the new one in the users table.
    /// </summary>
    public class ChangeMagicWord : Form
    {
        public ChangeMagicWord()
        {
            InitializeComponent();
            textBoxMagicWord.Text = Program.ReturnUserMagicWord(this, EventArgs.Empty, Globals.NameUser);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The text is saved exactly as typed, untrimmed and possibly empty. Any result other
            // than 1 keeps the form open with the entry intact.
            if (Statement.Execute(this, "UPDATE {0}users SET MagicWord = @MagicWord WHERE Id = @Id;",
                new MySqlParameter("@MagicWord", textBoxMagicWord.Text),
                new MySqlParameter("@Id", Globals.IdUser)) == 1)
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
        private System.Windows.Forms.TextBox textBoxMagicWord;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMagicWord = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Magic word :";
            // 
            // textBoxMagicWord
            // 
            this.textBoxMagicWord.Location = new System.Drawing.Point(100, 20);
            this.textBoxMagicWord.MaxLength = 100;
            this.textBoxMagicWord.Name = "textBoxMagicWord";
            this.textBoxMagicWord.Size = new System.Drawing.Size(200, 20);
            this.textBoxMagicWord.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(100, 55);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(205, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ChangeMagicWord
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxMagicWord);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChangeMagicWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Magic Word";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
