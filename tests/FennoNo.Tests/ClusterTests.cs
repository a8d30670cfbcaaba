/*
 * Exercises cluster settings through the newCluster form opened from Main's menu, then checks what
 * the form wrote to dbconnection.xml and how Main uses extra clusters in searches. KeepFiles
 * copies config.txt and dbconnection.xml as bytes before the body and writes them back afterwards,
 * so clusters added by one test do not reach the next. The stored user name must not appear as
 * plain text, yet dbClusterConnectionConf.readConf must return the same title, user and password,
 * which checks the round trip of the stored credentials.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace FennoNo.Tests
{
    public class ClusterTests
    {
        // Adds a cluster through the real newCluster form, opened from Main's menu.
        static void AddCluster(Main main, string index, string title, string user, string password)
        {
            Ui.Menu(main, "addClusterInMatrixToolStripMenuItem");
            // The form must be opened by the menu click before its fields can be filled.
            newCluster form = Ui.Open<newCluster>();
            Ui.Get<TextBox>(form, "textBoxIndex").Text = index;
            Ui.Get<TextBox>(form, "textBoxTitle").Text = title;
            Ui.Get<TextBox>(form, "textBoxUser").Text = user;
            Ui.Get<TextBox>(form, "textBoxPassword").Text = password;
            Ui.Click(form, "buttonAdd");
        }

        // Runs the body with config.txt and dbconnection.xml put back afterwards.
        static void KeepFiles(Action body)
        {
            // Read as bytes, so the restore gives back the files exactly, encoding included.
            byte[] config = File.ReadAllBytes(Globals.FileConfig);
            byte[] xml = File.ReadAllBytes(Globals.FileDBConnection);
            try { body(); }
            finally
            {
                File.WriteAllBytes(Globals.FileConfig, config);
                File.WriteAllBytes(Globals.FileDBConnection, xml);
            }
        }

        [Fact]
        public void AddedClusterIsReadBackDecrypted()
        {
            Ui.Run(() => KeepFiles(() =>
            {
                Main main = Ui.Login("maria", "maria2026");
                // The password mixes a space, a non-ASCII letter and symbols to test the round
                // trip beyond plain ASCII.
                AddCluster(main, "7", "Round trip", "someUser", "p@ss wörd*9");
                Assert.Contains("The cluster was added.", Ui.Messages);

                // The user name must not appear in the XML file as plain text.
                Assert.DoesNotContain("someUser", File.ReadAllText(Globals.FileDBConnection));
                XmldbListClustersConf list;
                using (var s = File.OpenRead(Globals.FileDBConnection))
                    list = (XmldbListClustersConf)new XmlSerializer(typeof(XmldbListClustersConf)).Deserialize(s);
                // The seeded cluster "1" stays first and the new one follows it.
                Assert.Equal(new[] { "1", "7" }, list.XmldbClusterConfItem.Select(c => c.clusterIndex));
                XmldbClusterConf added = list.XmldbClusterConfItem[1];
                // clusterCount of the added entry is "2", as it is the second entry.
                Assert.Equal("2", added.clusterCount);
                var conf = new dbClusterConnectionConf();
                // readConf answers "Ok" and fills clusterTITLE, clusterUSER and clusterPASSWORD
                // from the stored values.
                Assert.Equal("Ok", conf.readConf(added.clusterCount, added.clusterIndex, added.clusterTitle, added.dbUser, added.dbPassword));
                Assert.Equal("Round trip", conf.clusterTITLE);
                Assert.Equal("someUser", conf.clusterUSER);
                Assert.Equal("p@ss wörd*9", conf.clusterPASSWORD);
            }));
        }

        [Fact]
        public void SearchRunsOnEachClusterOrOnThePickedOne()
        {
            // Made outside Ui.Run so the finally block can use the same values.
            string word = "clu" + Guid.NewGuid().ToString("N");
            string id = Guid.NewGuid().ToString();
            Ui.Run(() => KeepFiles(() =>
            {
                try
                {
                    // One answer row holding the word, dated three days back.
                    Db.Scalar("INSERT INTO qDATA_Papers (IdAnswer,QuestionToAnswerDB,Question,AnswerDescription,AnswerFileName,AnswerFileMime,AnswerFileSize,AnswerFileDate,AnswerMotivationRestriction,AnswerEncrypted,AnswerStatus,AnswerOwner,AnswerDelete) VALUES (@p0,'Papers',@p1,'','a.txt','.txt',1,@p2,'',0,0,'maria',0);",
                        id, "Where is " + word + "?", DateTime.Now.AddDays(-3));
                    Main main = Ui.Login("maria", "maria2026");
                    AddCluster(main, "2", "Second", "clusterTWO", "TwoPass*2");
                    // Main is closed and config.txt gets "2" before "END", so the next sign-in
                    // takes up cluster 2.
                    main.Dispose();
                    File.WriteAllText(Globals.FileConfig, File.ReadAllText(Globals.FileConfig).Replace("END", "2\nEND"));

                    main = Ui.Login("maria", "maria2026");
                    // The new connection string must carry cluster 2's user and password.
                    Assert.Contains(main.listClusterConnection, c => c.Id == "2" && c.conMySQL.Contains("clusterTWO") && c.conMySQL.Contains("TwoPass*2"));
                    ListBox found = Ui.Get<ListBox>(main, "listBox1");
                    Ui.Get<RadioButton>(main, "radioButton10").Checked = true;
                    Ui.Get<TextBox>(main, "textBox1").Text = "* " + word;
                    Ui.Click(main, "button15");
                    // Two hits for the word: the search ran on each cluster.
                    Assert.Equal(2, found.Items.Cast<string>().Count(l => l.Contains(word)));

                    // button16 opens the picker that limits the search to one cluster.
                    Ui.Click(main, "button16");
                    searchInCluster pick = Ui.Open<searchInCluster>();
                    Ui.Select(pick, "listBox1", "2 - Second");
                    Ui.Click(pick, "buttonOK");
                    // The picked cluster becomes Globals.CurrentClusterId.
                    Assert.Equal("2", Globals.CurrentClusterId);
                    Ui.Click(main, "button15");
                    // Now only one hit, from the picked cluster, and no "No rows found." message.
                    Assert.Equal(1, found.Items.Cast<string>().Count(l => l.Contains(word)));
                    Assert.DoesNotContain("No rows found.", Ui.Messages);
                }
                finally
                {
                    Db.Scalar("DELETE FROM qDATA_Papers WHERE IdAnswer=@p0", id);
                    // Globals persist between tests, so the search scope and picked cluster are
                    // reset here.
                    Globals.SearchInCluster = "CurrentClusterId";
                    Globals.CurrentClusterId = Globals.CurrentClusterName = Globals.CurrentClusterInfo = "";
                }
            }));
        }

        [Fact]
        public void EmptyFieldGetsAMessage()
        {
            Ui.Run(() => KeepFiles(() =>
            {
                string before = File.ReadAllText(Globals.FileDBConnection);
                Main main = Ui.Login("maria", "maria2026");
                // The empty title must stop the add.
                AddCluster(main, "3", "", "clusterTWO", "TwoPass*2");
                Assert.Contains("Please fill in the index, the title, the user and the password.", Ui.Messages);
                // The file must be unchanged when the form refuses.
                Assert.Equal(before, File.ReadAllText(Globals.FileDBConnection));
            }));
        }
    }
}
