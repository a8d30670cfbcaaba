using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// Adds a cluster to the connection file: index, title, user and password go through
    /// dbClusterConnectionConf.writeConf, and its entry (user and password encrypted) is appended
    /// to config/dbconnection.xml.
    /// </summary>
    public class newCluster : Form
    {
        public newCluster()
        {
            InitializeComponent();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only the password is not trimmed, so a password of spaces counts as filled in and is
            // written as typed; the other three are trimmed both here and when written.
            if (textBoxIndex.Text.Trim() == "" || textBoxTitle.Text.Trim() == "" || textBoxUser.Text.Trim() == "" || textBoxPassword.Text == "")
            {
                MessageBox.Show(this, "Please fill in the index, the title, the user and the password.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            try
            {
                List<XmldbClusterConf> items = Main.ReadClusterFile();

                dbClusterConnectionConf conf = new dbClusterConnectionConf();
                // The first argument is the number of entries already in the file plus one: with 3
                // clusters read, the new one gets "4".
                conf.writeConf(Convert.ToString(items.Count + 1), textBoxIndex.Text.Trim(), textBoxTitle.Text.Trim(), textBoxUser.Text.Trim(), textBoxPassword.Text);
                XmldbClusterConf item = new XmldbClusterConf();
                // The entry is copied from conf.dbCCC after writeConf, not from the text boxes, so
                // the file holds the values as writeConf left them.
                item.clusterCount = conf.dbCCC.clusterCount;
                item.clusterIndex = conf.dbCCC.clusterIndex;
                item.clusterTitle = conf.dbCCC.clusterTitle;
                item.dbUser = conf.dbCCC.dbUser;
                item.dbPassword = conf.dbCCC.dbPassword;
                items.Add(item);

                XmldbListClustersConf list = new XmldbListClustersConf();
                list.XmldbClusterConfItem = items.ToArray();
                // FileMode.Create replaces the whole file, so the array must hold every entry read
                // above plus the new one.
                using (FileStream stream = new FileStream(Globals.FileDBConnection, FileMode.Create))
                {
                    new XmlSerializer(typeof(XmldbListClustersConf)).Serialize(stream, list);
                }
            }
            catch (Exception)
            {
                // Any failure in reading, in writeConf or in writing ends here; the form stays
                // open with its text.
                MessageBox.Show(this, Globals.GeneralErrMsg, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            MessageBox.Show(this, "The cluster was added.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // The form closes only after the file was written.
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxIndex;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonAdd;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxIndex = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Index :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Text = "Title :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.Text = "User :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 113);
            this.label4.Name = "label4";
            this.label4.Text = "Password :";
            // 
            // textBoxIndex
            // 
            this.textBoxIndex.Location = new System.Drawing.Point(100, 20);
            this.textBoxIndex.Name = "textBoxIndex";
            this.textBoxIndex.Size = new System.Drawing.Size(200, 20);
            this.textBoxIndex.TabIndex = 0;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(100, 50);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(200, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(100, 80);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(200, 20);
            this.textBoxUser.TabIndex = 2;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(100, 110);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            this.textBoxPassword.TabIndex = 3;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(205, 145);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(95, 27);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // newCluster
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 190);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxIndex);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "newCluster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Cluster In Matrix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
