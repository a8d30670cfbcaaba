using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FennoNo
{
    /// <summary>
    /// Picks the cluster(s) the searches and the answer opening use: all the clusters listed in
    /// config.txt, or one of them. Main's cluster lists are rebuilt, then narrowed to the one.
    /// </summary>
    public class searchInCluster : Form
    {
        private Main mainForm;
        // The index and title of each cluster line of listBox1, after the "All clusters" line.
        private List<string> clusterIds = new List<string>();
        private List<string> clusterTitles = new List<string>();

        public searchInCluster(Main m)
        {
            mainForm = m;
            InitializeComponent();
        }

        private void searchInCluster_Load(object sender, EventArgs e)
        {
            listBox1.Items.Add("All clusters");
            try
            {
                foreach (XmldbClusterConf c in Main.ReadClusterFile())
                {
                    // Only clusters whose index is in Globals.AppIDList are listed, each index
                    // once. A repeated index keeps the title of its first entry.
                    if (!Globals.AppIDList.Contains(c.clusterIndex) || clusterIds.Contains(c.clusterIndex))
                        continue;
                    clusterIds.Add(c.clusterIndex);
                    clusterTitles.Add(c.clusterTitle);
                    listBox1.Items.Add(c.clusterIndex + " - " + c.clusterTitle);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Globals.GeneralErrMsg, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            int current = clusterIds.IndexOf(Globals.CurrentClusterId);
            listBox1.SelectedIndex = (Globals.SearchInCluster == "CurrentClusterId" && current != -1) ? current + 1 : 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The lists are rebuilt with every cluster, then kept to the one picked.
            mainForm.LoadClusterConnection(sender, e);
            // One is taken off for the "All clusters" line. No selection (-1) gives -2, so it also
            // counts as all clusters.
            int i = listBox1.SelectedIndex - 1;
            if (i < 0)
            {
                Globals.SearchInCluster = "AllClusters";
                Globals.CurrentClusterId = "";
                Globals.CurrentClusterName = "";
                Globals.CurrentClusterInfo = "All clusters";
            }
            else
            {
                string id = clusterIds[i];
                Globals.SearchInCluster = "CurrentClusterId";
                Globals.CurrentClusterId = id;
                Globals.CurrentClusterName = clusterTitles[i];
                // The info is the list line itself, such as "3 - Backup".
                Globals.CurrentClusterInfo = Convert.ToString(listBox1.Items[i + 1]);
                // Both lists are cut to the same id, so they hold only the picked cluster.
                mainForm.listClusterId.RemoveAll(x => x != id);
                mainForm.listClusterConnection.RemoveAll(c => c.Id != id);
            }
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button buttonOK;

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(20, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(280, 150);
            this.listBox1.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(205, 180);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // searchInCluster
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 225);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "searchInCluster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clusters";
            this.Load += new System.EventHandler(this.searchInCluster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
