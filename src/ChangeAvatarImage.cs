/*
 * Lets the signed-in user see and replace their avatar. The constructor loads the stored image
 * into Globals.ImgAvatarUserBuffer when there is one, or else falls back to a bundled image.
 * Choose only changes the preview. Save writes the preview's bytes to the database and then
 * refreshes the shared buffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Shows the signed-in user's avatar (the default one when none is stored); Choose picks an
    /// image file, Save stores it in the user's AvatarImage.
    /// </summary>
    public class ChangeAvatarImage : Form
    {
        public ChangeAvatarImage()
        {
            InitializeComponent();
            // The buffer is read only when AvatarUserShow reports true, so a user with no stored
            // avatar never reaches ByteToImage.
            if (Program.AvatarUserShow(this, EventArgs.Empty, Globals.IdUser))
                pictureBox1.Image = Program.ByteToImage(Globals.ImgAvatarUserBuffer);
            else
                pictureBox1.Image = Properties.Resources.avatar002;
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;

            // The extension is lowercased, so "Photo.PNG" passes as ".png". The check is still
            // needed because the dialog's filter also offers All files.
            string extension = openFileDialog1.GetFileExtension().ToLower();
            if (extension != ".png" && extension != ".jpg" && extension != ".jpeg" && extension != ".bmp" && extension != ".gif")
            {
                MessageBox.Show(this, "Please choose an image file (.png, .jpg, .jpeg, .bmp, .gif).", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // A bitmap read from the file keeps the file's format, which ImageToByteArray saves in.
            pictureBox1.Image = new Bitmap(openFileDialog1.FileName);
            // Save starts disabled and is enabled only here, so Save always finds a Bitmap read
            // from a file rather than the bundled default.
            buttonSave.Enabled = true;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            byte[] avatar = Program.ImageToByteArray((Bitmap)pictureBox1.Image);
            if (Statement.Execute(this, "UPDATE {0}users SET AvatarImage = @AvatarImage WHERE Id = @Id;",
                new MySqlParameter("@AvatarImage", avatar),
                new MySqlParameter("@Id", Globals.IdUser)) == 1)
            {
                // The shared buffer changes only after the update reports one row, so it stays
                // equal to what is stored.
                Globals.ImgAvatarUserBuffer = avatar;
                this.Close();
            }
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonChoose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(20, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // buttonChoose
            // 
            this.buttonChoose.Location = new System.Drawing.Point(165, 20);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(95, 27);
            this.buttonChoose.TabIndex = 0;
            this.buttonChoose.Text = "&Choose...";
            this.buttonChoose.UseVisualStyleBackColor = true;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(165, 55);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(95, 27);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image files|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
            // 
            // ChangeAvatarImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 170);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonChoose);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChangeAvatarImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Avatar Image";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
