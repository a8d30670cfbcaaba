/*
 * Shows the signed-in user's inbox from the msgTelex table and sends new telex messages. LoadInbox
 * fills the list box together with two parallel lists, so one list index also gives that message's
 * id and full text. The selection handler reads these back and asks Program for the sender's
 * avatar by message id. Sending checks the text and the recipient, stores the sender's avatar with
 * the row, then reloads the inbox through LoadInbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Telex messages between users (qSYSTEM_msgTelex): the inbox of the signed-in user, one line
    /// each (sender | date | message); the selected message's text and its sender's avatar; a
    /// text sent to a user by name, stored with the sender and the sender's avatar.
    /// </summary>
    public class TELEX : Form
    {
        // IdTelexMsg and Message of each inbox line, by index.
        List<string> inboxId = new List<string>();
        List<string> inboxText = new List<string>();

        public TELEX()
        {
            InitializeComponent();
        }

        private void TELEX_Load(object sender, EventArgs e)
        {
            LoadInbox();
        }

        /// <summary>
        /// Rebuilds the inbox from scratch, newest first by MsgDate; the three collections are
        /// cleared together so that index i of listBox1, inboxId and inboxText describes the same
        /// message.
        /// </summary>
        private void LoadInbox()
        {
            listBox1.Items.Clear();
            inboxId.Clear();
            inboxText.Clear();
            string Sql = "SELECT IdTelexMsg, OwnerName, MsgDate, Message FROM " + Globals.qSYSTEM + "msgTelex WHERE (ToName=@ToName) ORDER BY MsgDate DESC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@ToName", Globals.NameUser);
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        string text = myReader.GetString(3);
                        inboxId.Add(myReader.GetString(0));
                        inboxText.Add(text);
                        // Only the first line of the message is listed: "Hi\r\nsee you" splits at
                        // '\n' into "Hi\r", and Trim drops the carriage return, giving "Hi".
                        listBox1.Items.Add(myReader.GetString(1) + " | " + myReader.GetDateTime(2).ToString() + " | " + text.Split('\n')[0].Trim());
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Reader Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared before the index check, so a lost selection, or an avatar lookup that
            // returns false, leaves no text or picture from the previous message.
            pictureBox1.Image = null;
            textBoxRead.Text = "";
            if (listBox1.SelectedIndex == -1)
                return;
            textBoxRead.Text = inboxText[listBox1.SelectedIndex];
            // The avatar is looked up by message id, not by sender name, and the picture is built
            // from Globals.ImgAvatarOwnerBuffer only when AvatarView returns true.
            if (Program.AvatarView(sender, e, inboxId[listBox1.SelectedIndex]))
                pictureBox1.Image = Program.ByteToImage(Globals.ImgAvatarOwnerBuffer);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // The recipient is trimmed and lowercased before the lookup and is stored in ToName in
            // that form.
            string to = textBoxTo.Text.Trim().ToLower();
            // A message of only spaces or line breaks is refused, but the text that is sent is the
            // untrimmed box content.
            if (textBoxMessage.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please write the message first.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // An empty name stops here before ReturnIdUser runs; otherwise an empty id from
            // ReturnIdUser is taken to mean there is no such user.
            if (to == "" || Program.ReturnIdUser(sender, e, to) == "")
            {
                MessageBox.Show(this, "There is no user named '" + to + "'.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            byte[] avatar = Program.ReturnUserAvatar(sender, e, Globals.NameUser);
            // A sender with no stored avatar, null or zero bytes, gets Globals.ImgAvatarBuffer
            // instead.
            if (avatar == null || avatar.Length == 0)
                avatar = Globals.ImgAvatarBuffer;

            string Sql = "INSERT INTO " + Globals.qSYSTEM + "msgTelex (IdTelexMsg, OwnerName, ToName, Message, MsgDate, OwnerAvatarImage) VALUES (@IdTelexMsg, @OwnerName, @ToName, @Message, @MsgDate, @OwnerAvatarImage);";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                cmd.Parameters.AddWithValue("@IdTelexMsg", Guid.NewGuid().ToString());
                cmd.Parameters.AddWithValue("@OwnerName", Globals.NameUser);
                cmd.Parameters.AddWithValue("@ToName", to);
                cmd.Parameters.AddWithValue("@Message", textBoxMessage.Text);
                cmd.Parameters.AddWithValue("@MsgDate", DateTime.Now);
                cmd.Parameters.Add("@OwnerAvatarImage", MySqlDbType.LongBlob).Value = avatar;
                cmd.ExecuteNonQuery();
                // Closed before the modal confirmation so the connection is not held open while
                // the box is showing; the Close in finally then has no further effect.
                MySQLConnection.Close();
                // The message box is cleared only after the insert succeeded, so after a Send
                // Error the text stays for another try.
                textBoxMessage.Text = "";
                MessageBox.Show(this, "The message was sent to " + to + ".", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // LoadInbox opens its own connection; reloading shows the new row at once when
                // users send a message to themselves.
                LoadInbox();
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox textBoxRead;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonSend;

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.textBoxRead = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(460, 160);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // textBoxRead
            // 
            this.textBoxRead.Location = new System.Drawing.Point(12, 180);
            this.textBoxRead.Multiline = true;
            this.textBoxRead.Name = "textBoxRead";
            this.textBoxRead.ReadOnly = true;
            this.textBoxRead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRead.Size = new System.Drawing.Size(350, 100);
            this.textBoxRead.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(372, 180);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 295);
            this.label1.Name = "label1";
            this.label1.Text = "To :";
            // 
            // textBoxTo
            // 
            this.textBoxTo.Location = new System.Drawing.Point(50, 292);
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.Size = new System.Drawing.Size(200, 20);
            this.textBoxTo.TabIndex = 2;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(12, 320);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(460, 80);
            this.textBoxMessage.TabIndex = 3;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(377, 408);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(95, 27);
            this.buttonSend.TabIndex = 4;
            this.buttonSend.Text = "&Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // TELEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 447);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBoxRead);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxTo);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TELEX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FennoNo TELEX";
            this.Load += new System.EventHandler(this.TELEX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
