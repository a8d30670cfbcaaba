/*
 * Makes a fresh key and IV each time the form opens and shows them read-only. Save stores both in
 * the user's row and then in Globals, while Cancel discards them.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    /// <summary>
    /// Shows a newly generated 32-character key and 16-character IV; Save stores them as the
    /// signed-in user's PrivateKeySystem / PrivateIVSystem and in Globals.
    /// </summary>
    public class ChangeSystemKey : Form
    {
        public ChangeSystemKey()
        {
            InitializeComponent();
            // Nothing is written until Save, so closing the form leaves the stored key and IV
            // unchanged.
            FennoNoFunction keys = new FennoNoFunction();
            textBoxKey.Text = keys.GenerateKey(32);
            textBoxIV.Text = keys.GenerateKey(16);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The boxes are read-only, so the values saved are exactly the ones generated in the
            // constructor.
            if (Statement.Execute(this, "UPDATE {0}users SET PrivateKeySystem = @Key, PrivateIVSystem = @IV WHERE Id = @Id;",
                new MySqlParameter("@Key", textBoxKey.Text),
                new MySqlParameter("@IV", textBoxIV.Text),
                new MySqlParameter("@Id", Globals.IdUser)) == 1)
            {
                // Globals changes only after one row is reported updated, which keeps the key and
                // IV in memory in line with the database.
                Globals.PrivateKeySystemUser = textBoxKey.Text;
                Globals.PrivateIVSystemUser = textBoxIV.Text;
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
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.TextBox textBoxIV;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.textBoxIV = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "New key :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Text = "New IV :";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(100, 20);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.ReadOnly = true;
            this.textBoxKey.Size = new System.Drawing.Size(250, 20);
            this.textBoxKey.TabIndex = 0;
            // 
            // textBoxIV
            // 
            this.textBoxIV.Location = new System.Drawing.Point(100, 50);
            this.textBoxIV.Name = "textBoxIV";
            this.textBoxIV.ReadOnly = true;
            this.textBoxIV.Size = new System.Drawing.Size(250, 20);
            this.textBoxIV.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(150, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Save";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(255, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ChangeSystemKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.textBoxIV);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChangeSystemKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change System Key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
