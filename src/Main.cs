/*
 * Main form of a client that searches, lists and uploads question-and-answer files kept in MySQL
 * answer tables. On load it fills the combo boxes and builds the cluster connection lists, pairing
 * cluster entries from the XML connection file with the cluster indexes allowed in
 * Globals.AppIDList. Typing in textBox1 runs a live LIKE search over the selected field's answer
 * table on the main connection. Choosing a question then queries every loaded cluster for its
 * answers. button1 stores a new answer row, optionally encrypted with one of three key pairs, and
 * repeats the search so the new question shows.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Cryptography;

namespace FennoNo
{
    public partial class Main : Form
    {
        public bool StopSearchAnswer = false;
        /// <summary>
        /// Cluster indexes kept in step with listClusterConnection: both are cleared and filled
        /// together in LoadClusterConnection, so position i in one matches position i in the other.
        /// </summary>
        internal List<string> listClusterId = new List<string>();
        /// <summary>
        /// Connection data per cluster; DisplayAnswer_Click runs its query once for each entry
        /// here.
        /// </summary>
        internal List<connectionClusterId> listClusterConnection = new List<connectionClusterId>();

        FennoNoWebService.FennoNoService objWebService = new FennoNoWebService.FennoNoService();
        FennoNoWebService.AuthSoapHd objAuthSoapHeader = new FennoNoWebService.AuthSoapHd();

        // The signed-in user, as typed in Login.
        string strUserName = "";
        string strPassword = "";

        /// <summary>
        /// The credentials are stored before InitializeComponent runs, so they are already set when
        /// the form's controls and Load handler come into play.
        /// </summary>
        public Main(string userName, string password)
        {
            strUserName = userName;
            strPassword = password;
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Text = Globals.ApplicationFennoNoCurrentVersion + " ~ " + Globals.NickNameUser;
            radioButton12.Checked = true;
            // comboBox1 gets interval choices and comboBox3 and comboBox4 get count and day
            // choices, each ending in "ALL"; the Text values set below are the starting
            // selections.
            comboBox1.Items.AddRange(new object[] { "5", "10", "30", "60", "300" });
            comboBox3.Items.AddRange(new object[] { "10", "50", "100", "1000", "ALL" });
            comboBox4.Items.AddRange(new object[] { "1", "7", "30", "365", "ALL" });
            comboBox1.Text = "60";
            comboBox2.Text = "60";
            comboBox3.Text = "ALL";
            comboBox4.Text = "ALL";
            // refreshGroup runs before the cluster lists are rebuilt; the cluster lists start
            // empty until LoadClusterConnection fills them.
            refreshGroup(sender, e);
            LoadClusterConnection(sender, e);

            // Only the exact string "yes" turns on the banner; any other value leaves CrazyTimer
            // stopped and retBannerAddress unchanged.
            if (Globals.AdvertisingBannerLoad == "yes")
            {
                retBannerAddress = objWebService.AdvertisingBannerAddress();
                CrazyTimer.Interval = Globals.CrazyTime;
                CrazyTimer.Start();
            }

            // The login mail goes to the signed-in user's own address.
            Globals.mailTo = Globals.EmailUser;
            timerSentMail.Start();
        }

        /// <summary>
        /// The clusters of the connection file (config/dbconnection.xml), none when it is missing.
        /// </summary>
        internal static List<XmldbClusterConf> ReadClusterFile()
        {
            // With no file, or a file whose root has no cluster items, the list comes back empty
            // rather than null.
            List<XmldbClusterConf> items = new List<XmldbClusterConf>();
            if (File.Exists(Globals.FileDBConnection))
            {
                using (FileStream stream = new FileStream(Globals.FileDBConnection, FileMode.Open))
                {
                    // The whole file is deserialized as one XmldbListClustersConf root; malformed
                    // XML throws here, and the using block still closes the stream.
                    XmldbListClustersConf list = (XmldbListClustersConf)new XmlSerializer(typeof(XmldbListClustersConf)).Deserialize(stream);
                    if (list.XmldbClusterConfItem != null)
                        items.AddRange(list.XmldbClusterConfItem);
                }
            }
            return items;
        }

        /// <summary>
        /// Builds the cluster lists from the clusters of the connection file whose index is listed
        /// in config.txt; each connects as that cluster's user.
        /// </summary>
        internal void LoadClusterConnection(object sender, EventArgs e)
        {
            // Both lists are emptied first, so calling this again rebuilds them from scratch
            // instead of appending.
            listClusterId.Clear();
            listClusterConnection.Clear();
            try
            {
                foreach (XmldbClusterConf c in ReadClusterFile())
                {
                    // A cluster is skipped unless its index appears in AppIDList; if the file
                    // repeats an index, only the first entry that passes readConf is kept.
                    if (!Globals.AppIDList.Contains(c.clusterIndex) || listClusterId.Contains(c.clusterIndex))
                        continue;
                    dbClusterConnectionConf conf = new dbClusterConnectionConf();
                    // Any readConf result other than "Ok" drops this cluster silently and moves on
                    // to the next entry.
                    if (conf.readConf(c.clusterCount, c.clusterIndex, c.clusterTitle, c.dbUser, c.dbPassword) != "Ok")
                        continue;
                    // The cluster's connection string starts from the main connection string; only
                    // the user and password are replaced, so server and other settings are shared.
                    MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(Globals.ConnectionMySQL);
                    csb.UserID = conf.clusterUSER;
                    csb.Password = conf.clusterPASSWORD;
                    connectionClusterId cc = new connectionClusterId();
                    cc.Id = conf.clusterINDEX;
                    cc.db = Globals.dbName;
                    cc.conMySQL = csb.ConnectionString;
                    listClusterId.Add(cc.Id);
                    listClusterConnection.Add(cc);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Globals.GeneralErrMsg, "FennoNo", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The names of the answer tables (qDATA_...) of the database the connection string names.
        /// </summary>
        internal static List<string> AnswerTables(string conMySQL)
        {
            List<string> tables = new List<string>();
            // DATABASE() limits the search to the schema named in the connection string; ORDER BY
            // gives a stable alphabetical table order.
            string Sql = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME LIKE @prefix ORDER BY TABLE_NAME;";
            MySqlConnection MySQLConnection = new MySqlConnection(conMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                // In LIKE, '_' matches any single character, so each underscore in the prefix is
                // escaped; a prefix "qDATA_" becomes "qDATA\_%", which matches names starting with
                // that exact text.
                cmd.Parameters.AddWithValue("@prefix", Globals.qDATA.Replace("_", "\\_") + "%");
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        tables.Add(myReader.GetString(0));
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Globals.GeneralErrMsg, "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
            return tables;
        }

        /// <summary>
        /// The answer tables of the cluster as one derived table, for example
        /// "(SELECT * FROM qDATA_a UNION SELECT * FROM qDATA_b) AS U".
        /// </summary>
        internal string returnTableExist(object sender, EventArgs e, connectionClusterId cluster)
        {
            List<string> tables = AnswerTables(cluster.conMySQL);
            // No tables gives "" rather than an empty UNION, so a caller can test for "" before
            // building SQL.
            if (tables.Count == 0)
                return "";
            // Two tables qDATA_a and qDATA_b yield "(SELECT * FROM qDATA_a UNION SELECT * FROM
            // qDATA_b) AS U"; UNION also drops duplicate rows across tables.
            return "(SELECT * FROM " + string.Join(" UNION SELECT * FROM ", tables) + ") AS U";
        }

        /// <summary>
        /// Live search of the questions in the selected field's answer table: the words of textBox1
        /// are ANDed, each with LIKE. Each line reads "n: question> table".
        /// </summary>
        public void textBox1_TextChanged(object sender, EventArgs e)
        {
            // When returnTableAnswerName gives "", no field is selected, and the method returns
            // before clearing listBox1.
            string table = returnTableAnswerName();
            // A leading '*' is the search across answer tables, which button15 runs.
            if (textBox1.Text.StartsWith("*") || table == "")
                return;
            listBox1.Items.Clear();
            // Splitting on single spaces means two spaces in a row give an empty word, whose
            // pattern "%%" matches every question.
            string[] words = textBox1.Text.ToLower().Split(' ');
            string searchTxt = "";
            for (int i = 0; i < words.Length; i++)
            {
                // For "red car" this builds "(Question LIKE @word0) AND (Question LIKE @word1) AND
                // ", and the trailing AND joins the fixed conditions that follow.
                searchTxt = searchTxt + "(Question LIKE @word" + i + ") AND ";
            }
            // Only rows that are not deleted and have status 0 or 1 are shown, plus rows of any
            // status owned by the current user.
            string Sql = "SELECT DISTINCT Question FROM " + QuoteTableName(Globals.qDATA + table) + " WHERE " + searchTxt + "(AnswerDelete=0) AND ((AnswerStatus<2) OR (AnswerOwner=@owner)) ORDER BY Question ASC;";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                for (int i = 0; i < words.Length; i++)
                {
                    // Each word is bound as a parameter wrapped in '%', so "red" matches any
                    // question containing "red".
                    cmd.Parameters.AddWithValue("@word" + i, "%" + words[i] + "%");
                }
                cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                using (MySqlDataReader myReader = cmd.ExecuteReader())
                {
                    // n numbers the lines from 1; DisplayAnswer_Click later cuts the question and
                    // table back out of this "n: question> table" form.
                    int n = 0;
                    while (myReader.Read())
                    {
                        n = n + 1;
                        listBox1.Items.Add(n + ": " + myReader.GetString(0) + "> " + table);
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

        /// <summary>
        /// Lists the answers of the selected question, from every cluster searched, one line each:
        /// question >> | file | mime | size | date | status | encryption | description | owner |
        /// IdAnswer | restriction | table | database | cluster title | cluster Id.
        /// </summary>
        public void DisplayAnswer_Click(object sender, EventArgs e)
        {
            listBox2.Items.Clear();
            // With nothing selected in listBox1 the answer list stays cleared and no query runs.
            if (listBox1.SelectedIndex == -1)
                return;
            string question;
            string table;
            string sValue = listBox1.Items[listBox1.SelectedIndex].ToString();
            if (sValue.Contains(" » "))
            {
                // A line of the search across answer tables: date » question » table.
                string[] parts = sValue.Split(new string[] { " » " }, StringSplitOptions.None);
                question = parts[1];
                table = parts[2];
            }
            else
            {
                // For "3: How to x> tbl", the text after the first ':' is " How to x> tbl";
                // splitting on '>' and dropping each leading space gives question "How to x" and
                // table "tbl".
                string[] sValueT2 = sValue.Substring(sValue.IndexOf(':') + 1).Split('>');
                question = sValueT2[0].Substring(1);
                table = sValueT2[1].Substring(1);
            }
            // Indexed by the AnswerEncrypted value: 0 none, 1 internal, 2 external, 3 private key,
            // the same codes button1_Click writes.
            string[] kinds = { "NoEncrypted", "EncryptedInternalKey", "EncryptedExternalKey", "EncryptedPrivateKey" };
            string Sql = "SELECT AnswerFileName, AnswerFileMime, AnswerFileSize, AnswerFileDate, AnswerStatus, AnswerEncrypted, AnswerDescription, AnswerOwner, IdAnswer, AnswerMotivationRestriction FROM " + QuoteTableName(Globals.qDATA + table) + " WHERE (Question=@Question) AND (AnswerDelete=0) AND ((AnswerStatus<2) OR (AnswerOwner=@owner)) ORDER BY AnswerFileDate DESC;";
            // The same table name and question are queried on every loaded cluster; an empty
            // cluster list gives an empty listBox2.
            foreach (connectionClusterId cluster in listClusterConnection)
            {
                MySqlConnection MySQLConnection = new MySqlConnection(cluster.conMySQL);
                try
                {
                    MySQLConnection.Open();
                    MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                    cmd.Parameters.AddWithValue("@Question", question);
                    cmd.Parameters.AddWithValue("@owner", Globals.NameUser);
                    using (MySqlDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // A NULL AnswerEncrypted is read as 0, "NoEncrypted".
                            int kind = r.IsDBNull(5) ? 0 : r.GetInt32(5);
                            listBox2.Items.Add(string.Join(" | ", new string[] {
                                question + " >>", Convert.ToString(r[0]), Convert.ToString(r[1]), Convert.ToString(r[2]),
                                Convert.ToString(r[3]), Convert.ToString(r[4]), kinds[kind], Convert.ToString(r[6]),
                                Convert.ToString(r[7]), Convert.ToString(r[8]), Convert.ToString(r[9]), table,
                                cluster.db, Globals.CurrentClusterName, cluster.Id }));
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
        }

        /// <summary>
        /// Stores a file (File mode) or the LINK.html page of the url (Url mode) as an answer to
        /// the question in textBox1, in the selected field's answer table, encrypted as panel2 says.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please write the description of the answer first.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            string path;
            string mime;
            if (radioButton13.Checked)
            {
                // In Url mode Program.WriteLINK builds the page from the question and url; when it
                // returns false the upload stops before any file is read.
                if (!Program.WriteLINK(sender, e, textBox1.Text, textBoxHTTP.Text))
                    return;
                path = Globals.FileLink;
                mime = ".html";
            }
            else
            {
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                    return;
                path = openFileDialog1.FileName;
                // In File mode, cancelling the dialog ends the upload with nothing stored.
                mime = openFileDialog1.GetFileExtension();
            }

            // Without a key option checked the file is stored as is with code 0; the checks run in
            // order 7, 8, 9, so a later checked button overrides an earlier one.
            int kind = 0;
            string key = "";
            string iv = "";
            if (radioButton7.Checked) { kind = 1; key = Globals.PrivateKeySystemInternal; iv = Globals.PrivateIVSystemInternal; }
            if (radioButton8.Checked) { kind = 2; key = Globals.PrivateKeySystemExternal; iv = Globals.PrivateIVSystemExternal; }
            if (radioButton9.Checked) { kind = 3; key = Globals.PrivateKeySystemUser; iv = Globals.PrivateIVSystemUser; }

            string table = returnTableAnswerName();
            // AnswerStatus and AnswerDelete are fixed at 0 and the restriction text at '', so the
            // new row passes the search filter at once.
            string Sql = "INSERT INTO " + QuoteTableName(Globals.qDATA + table) + " (IdAnswer,QuestionToAnswerDB,Question,AnswerDescription,AnswerData,AnswerFileName,AnswerFileMime,AnswerFileSize,AnswerFileDate,AnswerMotivationRestriction,AnswerEncrypted,AnswerStatus,AnswerOwner,AnswerDelete) VALUES (@IdAnswer,@QuestionToAnswerDB,@Question,@AnswerDescription,@AnswerData,@AnswerFileName,@AnswerFileMime,@AnswerFileSize,@AnswerFileDate,'',@AnswerEncrypted,0,@AnswerOwner,0);";
            MySqlConnection MySQLConnection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                byte[] data = File.ReadAllBytes(path);
                // The stored size is the length of the original file, read before any encryption
                // changes the data.
                long size = data.Length;
                if (kind != 0)
                {
                    CryptographyFunction crypt = new CryptographyFunction();
                    // The bytes go through ByteStr into a string, which is AES-encrypted with the
                    // chosen key and IV converted by StrToByteArray.
                    data = crypt.encryptStringToBytes_AES(crypt.ByteStr(data), crypt.StrToByteArray(key), crypt.StrToByteArray(iv));
                }
                MySQLConnection.Open();
                MySqlCommand cmd = new MySqlCommand(Sql, MySQLConnection);
                // Each answer gets a new GUID string as IdAnswer; DisplayAnswer_Click shows it
                // among the listed fields.
                cmd.Parameters.AddWithValue("@IdAnswer", Guid.NewGuid().ToString());
                cmd.Parameters.AddWithValue("@QuestionToAnswerDB", table);
                cmd.Parameters.AddWithValue("@Question", textBox1.Text);
                cmd.Parameters.AddWithValue("@AnswerDescription", textBox2.Text);
                cmd.Parameters.Add("@AnswerData", MySqlDbType.LongBlob).Value = data;
                cmd.Parameters.AddWithValue("@AnswerFileName", Path.GetFileName(path));
                cmd.Parameters.AddWithValue("@AnswerFileMime", mime);
                cmd.Parameters.AddWithValue("@AnswerFileSize", size);
                // The timestamp is the client's local time; DisplayAnswer_Click sorts answers
                // newest first by this value.
                cmd.Parameters.AddWithValue("@AnswerFileDate", DateTime.Now);
                cmd.Parameters.AddWithValue("@AnswerEncrypted", kind);
                cmd.Parameters.AddWithValue("@AnswerOwner", Globals.NameUser);
                cmd.ExecuteNonQuery();
                MySQLConnection.Close();
                MessageBox.Show(this, "The answer was uploaded.", "FennoNo", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Running the search again refreshes listBox1 so the question of the new answer
                // appears.
                textBox1_TextChanged(sender, e);
            }
            catch (Exception)
            {
                // A failure in reading, encrypting or inserting shows one general message, and no
                // success message is shown.
                MessageBox.Show(this, Globals.GeneralErrMsg, "Upload Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                MySQLConnection.Close();
                MySQLConnection.Dispose();
            }
        }
    }
}
