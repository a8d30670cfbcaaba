/*
 * Implements part of the main window: search, structure import, timers and mode switching. A
 * confirmed import reads a text file whose lines start with a prefix character and writes group,
 * item and field rows, creating an answer table per field through InsertAnswerTable.
 * Globals.IdGroup and Globals.IdItem carry each parent key forward to the lines that follow it.
 * The search button walks every cluster connection, rebuilds Globals.listTable, builds one LIKE
 * condition per word and fills listBox1 until the results run out or StopSearchAnswer is set. The
 * radio buttons switch the layout between answer, file and URL modes, several menu items open
 * separate windows or exit once Program.fileTempDelete returns true, and a timer handler sends a
 * one-time login notice through the web service.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace FennoNo
{
    public partial class Main : Form
    {
        /// <summary>
        /// Checking the box starts timer2 with the period chosen in comboBox2 and turns the other
        /// checkbox and timer pair off, so at most one of the two timers runs after this branch.
        /// comboBox2 is locked while timer2 runs and unlocked again when the box is cleared.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                comboBox2.Enabled = false;
                // comboBox2 must hold a whole number of seconds, because Convert.ToInt32 throws on
                // other text; for example "30" gives an interval of 30 * 1000 = 30000 ms.
                timer2.Interval = Convert.ToInt32(comboBox2.Text) * 1000;
                timer2.Enabled = true;
                timer2.Start();
                comboBox1.Enabled = true;
                // Unchecking checkBox1 and then stopping and disabling timer1 leaves timer2 as the
                // only one of the two timers running.
                checkBox1.Checked = false;
                timer1.Stop();
                timer1.Enabled = false;
            }
            else
            {
                comboBox2.Enabled = true;
                timer2.Stop();
                timer2.Enabled = false;
            }
        }
        /// <summary>
        /// The application exits only when Program.fileTempDelete returns true; on false the window
        /// stays open.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Program.fileTempDelete(sender, e) == true)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Runs once: it authenticates the web-service call through a SOAP header, mails a login
        /// notice stamped with the current time, then stops its own timer. Stop comes after
        /// MailSend and every exception is swallowed, so a failed send leaves the timer running and
        /// the whole tick is attempted again on the next interval.
        /// </summary>
        private void timerSentMail_Tick(object sender, EventArgs e)
        {
            try
            {
                objAuthSoapHeader.strUserName = strUserName;
                // The header gets the value returned by the MD5 extension on strPassword, not the
                // typed password. The header object is then attached to objWebService, so MailSend
                // carries these credentials.
                objAuthSoapHeader.strPassword = strPassword.MD5();
                objWebService.AuthSoapHdValue = objAuthSoapHeader;

                string body = "<p align='center'><b>Hello there</b></p>" + "<br/><p align='center'> The new login to FennoNo on date : <b>" + DateTime.Now.ToString() + "</b><br/>Please check the current activity if it was not you.</p><br/><p align='center'>I wish you continued success with <b>FennoNo</b> .</p><br/><br/><p align='center'><b>Please do not send replay to this email .</b></p>";
                // RspReturn keeps the service's reply. The recipient comes from Globals.mailTo,
                // and the current time text and the "PRIVATE" marker are passed as given.
                RspReturn = objWebService.MailSend(Globals.mailTo, "New Login To FennoNo", body, System.DateTime.Now.ToString(), "PRIVATE");
                timerSentMail.Stop();
                timerSentMail.Enabled = false;

                // The comparison lowercases the setting first, so "Ubuntu" or "UBUNTU" also match.
                // The launcher is written twice, once beside the program data and once in the
                // system applications folder. A failure in either write is swallowed by the catch
                // below, after the mail was already sent and the timer stopped.
                if (Globals.FennoNoRunOn.ToLower() == "ubuntu")
                {
                    //Create launcher in path : /usr/share/applications 
                    Program.WriteDesktopIconFennoNoUbuntu(Globals.PathFennoNo + @"fennono.desktop");
                    Program.WriteDesktopIconFennoNoUbuntu(@"/usr/share/applications/" + "fennono.desktop");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each click creates and shows a new, independent CrazyBanner window; earlier windows are
        /// neither reused nor closed.
        /// </summary>
        private void crazyBannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CrazyBanner showBanner = new CrazyBanner();
            showBanner.Show();
        }
        /// <summary>
        /// A second menu entry with the same behaviour: it opens another new CrazyBanner instance.
        /// </summary>
        private void bannerNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CrazyBanner showBanner = new CrazyBanner();
            showBanner.Show();
        }
        /// <summary>
        /// Creates the answer table for one field, named Globals.qDATA followed by pathNameDB. The
        /// import handler passes the same raw field text it stores as nameDB, so the field record
        /// and its table name match. sender and e are not used inside.
        /// </summary>
        internal void InsertAnswerTable(object sender, EventArgs e, string pathNameDB)
        {
            // Backticks in pathNameDB are doubled so the name stays inside a single quoted
            // identifier; for example a`b becomes a``b inside the quotes. IF NOT EXISTS means
            // repeated calls for the same field succeed and change nothing. IdAnswer is
            // varchar(36), the length of a Guid string like those generated elsewhere in this
            // file.
            string strSQLcodeInsert = "CREATE TABLE IF NOT EXISTS `" + Globals.qDATA + pathNameDB.Replace("`", "``") + "` " +
                                      "(`IdAnswer` varchar(36) NOT NULL," +
                                        "`QuestionToAnswerDB` text," +
                                        "`Question` text," +
                                        "`AnswerDescription` text," +
                                        "`AnswerData` longblob," +
                                        "`AnswerFileName` text," +
                                        "  `AnswerFileMime` text," +
                                        "`AnswerFileSize` bigint(20) DEFAULT NULL," +
                                        "`AnswerFileDate` datetime DEFAULT NULL," +
                                        "`AnswerMotivationRestriction` text," +
                                        "`AnswerEncrypted` int(11) DEFAULT NULL," +
                                        "`AnswerStatus` int(11) DEFAULT NULL," +
                                        "`AnswerOwner` text," +
                                        "`AnswerDelete` int(11) DEFAULT NULL," +
                                        "PRIMARY KEY (`IdAnswer`)" +
                                      ") ENGINE=InnoDB DEFAULT CHARSET=utf8;";

            MySqlConnection myCONN;
            // A new connection is made for each call. It is closed and disposed either in the
            // catch or in the finally, and setting it to null in the catch stops the finally from
            // disposing it a second time.
            myCONN = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                myCONN.Open();
                MySqlCommand cmdINSERTAnswerTable = new MySqlCommand(strSQLcodeInsert, myCONN);
                cmdINSERTAnswerTable.ExecuteNonQuery();
                cmdINSERTAnswerTable.Dispose();

            }
            catch (System.Exception x)
            {
                string strTitleMessage = "System Error : " + x.Message;
                string strMessage = "Insert Answer Table To DataBase";
                string strShowMessage = strTitleMessage;
                // The exception text assigned just above is overwritten, so the dialog shows only
                // Globals.GeneralErrMsg under the caption "Insert Answer Table To DataBase".
                strShowMessage = Globals.GeneralErrMsg;

                MessageBoxButtons messageButtons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(this, strShowMessage, strMessage, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dialogResult == DialogResult.OK)
                {
                    // This return still runs the finally block, which skips the connection because
                    // it is already null.
                    myCONN.Close(); myCONN.Dispose(); myCONN = null; return;
                }
            }
            finally
            {
                if (myCONN != null) { myCONN.Close(); myCONN.Dispose(); myCONN = null; }
            }
        }
        /// <summary>
        /// After a Yes answer, imports the structure file line by line into the group, item and
        /// field tables. The first character of each line picks the record type: '*' for a group,
        /// '&gt;' for an item, '~' for a field; empty lines and lines starting with any other
        /// character are skipped. Line order matters, because each item links to the last group
        /// read and each field links to the last item read, through Globals.IdGroup and
        /// Globals.IdItem.
        /// </summary>
        private void loadPublicStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strShowMessage = "You want to upload the public structure to your account.";
            string strMessage = "LOAD PUBLIC STRUCTURE";

            MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;
            DialogResult dialogResult = MessageBox.Show(this, strShowMessage, strMessage, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
            if (dialogResult == DialogResult.Yes)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // When the file is missing, the else branch restores the cursor, reports the
                // missing path and returns without touching the database.
                if (File.Exists(Globals.FilePublicStructure))
                {
                    using (FileStream fileRead = new FileStream(Globals.FilePublicStructure, FileMode.Open, FileAccess.Read))
                    using (StreamReader _Read = new StreamReader(fileRead))
                    {
                        string lineData = null;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            while (!_Read.EndOfStream)
                            {
                                lineData = _Read.ReadLine();

                                // Skipping empty lines here also keeps First() from throwing on an
                                // empty string.
                                if (lineData != "")
                                {
                                    char firstChar = lineData.First();

                                    // Worked example: the lines *News, >Local, ~weather produce a
                                    // group with pathName |News, then an item |Local holding that
                                    // group's IdGroup. They also produce a field |weather holding
                                    // that item's IdItem, with nameDB set to Globals.qDATA plus
                                    // weather, and a matching table created by InsertAnswerTable.
                                    if (firstChar == '*')
                                    {
                                        lineData = lineData.Remove(0, 1);
                                        // Each group line gets a fresh GUID in Globals.IdGroup, so
                                        // the following '>' lines attach to this group; the value
                                        // stays set after the import ends.
                                        Globals.IdGroup = System.Guid.NewGuid().ToString();
                                        string strSQLcodeUpload = "INSERT INTO " + Globals.qSYSTEM + "group (IdGroup,ownerGroup,pathName) VALUES (@IdGroup,@ownerGroup,@pathName);";

                                        MySqlConnection myCONN;
                                        myCONN = new MySqlConnection(Globals.ConnectionMySQL);

                                        try
                                        {
                                            myCONN.Open();
                                            MySqlCommand cmdUploadInDBGroup = new MySqlCommand(strSQLcodeUpload, myCONN);
                                            cmdUploadInDBGroup.Parameters.AddWithValue("@IdGroup", Globals.IdGroup);
                                            cmdUploadInDBGroup.Parameters.AddWithValue("@ownerGroup", Globals.NameUser);
                                            // Stored paths get a leading | prepended, the same
                                            // prefix used for items and fields below.
                                            cmdUploadInDBGroup.Parameters.AddWithValue("@pathName", "|" + lineData);
                                            // This modal dialog appears for every group line and
                                            // blocks the import until it is dismissed; it is shown
                                            // before the insert runs.
                                            MessageBox.Show("New Group Insert >>> " + lineData);
                                            cmdUploadInDBGroup.ExecuteNonQuery();
                                            cmdUploadInDBGroup.Dispose();

                                        }
                                        catch (System.Exception x)
                                        {
                                            // A failed insert shows the general error and closes
                                            // this connection, and the loop then continues with
                                            // the next line. Later item lines still use this
                                            // group's IdGroup even if its row was not written.
                                            string strTitleMessage = "System Error : " + x.Message;
                                            // The caption names a missing server whatever the real
                                            // cause was; the dialog text is only
                                            // Globals.GeneralErrMsg.
                                            strMessage = "Connection Error : No Server Name Specified.";
                                            strShowMessage = strTitleMessage;
                                            strShowMessage = Globals.GeneralErrMsg;

                                            messageButtons = MessageBoxButtons.OK;
                                            dialogResult = MessageBox.Show(this, strShowMessage, strMessage, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            if (dialogResult == DialogResult.OK)
                                            {
                                                myCONN.Close(); myCONN.Dispose(); myCONN = null;
                                            }
                                        }
                                        finally
                                        {
                                            if (myCONN != null) { myCONN.Close(); myCONN.Dispose(); myCONN = null; }
                                        }
                                    }

                                    // A new GUID in Globals.IdItem identifies this item, and
                                    // Globals.IdGroup links it to the latest group line. A '>'
                                    // line that comes before any '*' line uses whatever IdGroup
                                    // Globals already held.
                                    if (firstChar == '>')
                                    {
                                        lineData = lineData.Remove(0, 1);

                                        Globals.IdItem = System.Guid.NewGuid().ToString();
                                        string strSQLcodeUpload = "INSERT INTO " + Globals.qSYSTEM + "item (IdItem,IdGroup,ownerItem,pathItem) VALUES (@IdItem,@IdGroup,@ownerItem,@pathItem);";

                                        MySqlConnection myCONN;
                                        myCONN = new MySqlConnection(Globals.ConnectionMySQL);

                                        try
                                        {
                                            myCONN.Open();
                                            MySqlCommand cmdUploadInDBItem = new MySqlCommand(strSQLcodeUpload, myCONN);
                                            cmdUploadInDBItem.Parameters.AddWithValue("@IdItem", Globals.IdItem);
                                            cmdUploadInDBItem.Parameters.AddWithValue("@IdGroup", Globals.IdGroup);
                                            cmdUploadInDBItem.Parameters.AddWithValue("@ownerItem", Globals.NameUser);
                                            cmdUploadInDBItem.Parameters.AddWithValue("@pathItem", "|" + lineData);
                                            cmdUploadInDBItem.ExecuteNonQuery();
                                            cmdUploadInDBItem.Dispose();
                                        }
                                        catch (System.Exception x)
                                        {
                                            string strTitleMessage = "System Error : " + x.Message;
                                            strMessage = "Connection Error : No Server Name Specified.";
                                            strShowMessage = strTitleMessage;
                                            strShowMessage = Globals.GeneralErrMsg;

                                            messageButtons = MessageBoxButtons.OK;
                                            dialogResult = MessageBox.Show(this, strShowMessage, strMessage, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            if (dialogResult == DialogResult.OK)
                                            {
                                                myCONN.Close(); myCONN.Dispose(); myCONN = null;
                                            }
                                        }
                                        finally
                                        {
                                            if (myCONN != null) { myCONN.Close(); myCONN.Dispose(); myCONN = null; }
                                        }
                                    }

                                    // The field path is kept in Globals.NameField with a leading
                                    // |, and the field row links to the latest item through
                                    // Globals.IdItem.
                                    if (firstChar == '~')
                                    {
                                        lineData = lineData.Remove(0, 1);
                                        Globals.NameField = "|" + lineData;
                                        string strSQLcodeUpload = "INSERT INTO " + Globals.qSYSTEM + "field (IdField,IdItem,ownerField,pathField,nameDB) VALUES (@IdField,@IdItem,@ownerField,@pathField,@nameDB);";

                                        MySqlConnection myCONN;
                                        myCONN = new MySqlConnection(Globals.ConnectionMySQL);

                                        try
                                        {
                                            myCONN.Open();
                                            MySqlCommand cmdUploadInDBField = new MySqlCommand(strSQLcodeUpload, myCONN);
                                            cmdUploadInDBField.Parameters.AddWithValue("@IdField", System.Guid.NewGuid().ToString());
                                            cmdUploadInDBField.Parameters.AddWithValue("@IdItem", Globals.IdItem);
                                            cmdUploadInDBField.Parameters.AddWithValue("@ownerField", Globals.NameUser);
                                            cmdUploadInDBField.Parameters.AddWithValue("@pathField", Globals.NameField);
                                            // nameDB stores Globals.qDATA plus the raw line, which
                                            // is the same name InsertAnswerTable builds, so the
                                            // field record points at the table created right
                                            // after.
                                            cmdUploadInDBField.Parameters.AddWithValue("@nameDB", Globals.qDATA + lineData);
                                            cmdUploadInDBField.ExecuteNonQuery();
                                            cmdUploadInDBField.Dispose();
                                            // The answer table is created only after the field row
                                            // was inserted, so if that insert throws, no table is
                                            // made for this line. InsertAnswerTable opens its own
                                            // connection and reports its own errors.
                                            InsertAnswerTable(sender, e, lineData);
                                        }
                                        catch (System.Exception x)
                                        {
                                            string strTitleMessage = "System Error : " + x.Message;
                                            strMessage = "Error : cannot by add neu field!";
                                            strShowMessage = strTitleMessage;
                                            strShowMessage = Globals.GeneralErrMsg;

                                            messageButtons = MessageBoxButtons.OK;
                                            dialogResult = MessageBox.Show(this, strShowMessage, strMessage, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            if (dialogResult == DialogResult.OK)
                                            {
                                                myCONN.Close(); myCONN.Dispose(); myCONN = null;
                                            }
                                        }
                                        finally
                                        {
                                            if (myCONN != null) { myCONN.Close(); myCONN.Dispose(); myCONN = null; }
                                        }
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        {

                            // Any error not handled per line, such as a failed read, ends the
                            // import loop with the general message.
                            MessageBox.Show(Globals.GeneralErrMsg, "FennoNo", System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
                        }
                        finally
                        {
                            // The reader and stream are closed here before the using blocks
                            // dispose them again at their end.
                            _Read.Close();
                            fileRead.Close();
                        }
                    }
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    MessageBox.Show("The public structure file was not found : " + Globals.FilePublicStructure);
                    return;
                }
                // Reached once the import loop finishes or stops on an error. The handler reloads
                // nothing itself and only asks the user to log in again.
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("Please exit the application and login again.");
            }
        }
        /// <summary>
        /// Searches the answer tables on each cluster connection and lists the matches in listBox1
        /// as date » Question » QuestionToAnswerDB. Text starting with * searches the table
        /// expression in Globals.listTable; other text searches the single table named
        /// Globals.qDATA plus strDBName. Every space-separated word must appear in Question.
        /// DoEvents keeps the window responsive, and setting StopSearchAnswer ends the run at the
        /// next row.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                // button2 shows STOP SEARCH while the search runs; FINISH_SEARCH restores its text
                // whether the search completes, is stopped or throws.
                button2.Text = "STOP SEARCH";
                listBox1.Items.Clear();

                DateTime BackDate;
                BackDate = new DateTime();
                int totalDays = 0;

                // Nothing is searched while listClusterId is empty, although the loop itself walks
                // listClusterConnection.
                if (listClusterId.Count != 0)
                {
                    foreach (connectionClusterId myCluster in listClusterConnection)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Globals.listTableExist is refreshed for each cluster. Globals.listTable
                        // then becomes either that list with the excluded tables removed
                        // (radioButton11 checked) or the full list, the same rule that
                        // checkBox3_CheckedChanged and radioButton11STATE apply.
                        Globals.listTableExist = returnTableExist(sender, e, myCluster);

                        if (radioButton11.Checked == true)
                        {
                            Globals.listTable = excludeTableAnswerName(sender, e, Globals.listTableExist, excludeListTable(sender, e));
                        }
                        else
                        {
                            Globals.listTable = Globals.listTableExist;
                        }
                        string OriginalTextBoxvalue = textBox1.Text;

                        string strDBName = "NewsPapers";
                        string searchTxt = "";
                        string[] searchTxtTmp;
                        char space = ' ';

                        // For * searches the first listBox5 entry is deselected, so a selected
                        // first entry does not lead to Globals.currentDB being set below.
                        if (OriginalTextBoxvalue.StartsWith("*", StringComparison.CurrentCulture) == true)
                        {
                            if (listBox5.SelectedIndex != -1 && listBox5.SelectedIndex != -1)
                            {
                                listBox5.SetSelected(0, false);
                            }
                        }

                        // When an entry is selected, the name from returnTableAnswerName is also
                        // stored in Globals.currentDB; otherwise it is used only locally.
                        // strDBName is read only by the non-* branch.
                        if (listBox5.SelectedIndex != -1)
                        {
                            Globals.currentDB = returnTableAnswerName();
                            strDBName = Globals.currentDB;
                        }
                        else
                        {
                            strDBName = returnTableAnswerName();
                        }

                        // A null or empty table name falls back to NewsPapers.
                        if (strDBName == null || strDBName == "")
                        {
                            strDBName = "NewsPapers";
                        }

                        string strSQLcodeSearch = "";
                        int limitRows;
                        // TryParse leaves limitRows at 0 for non-numeric text such as ALL, but
                        // that case uses LIMIT 1000000 instead of limitRows.
                        int.TryParse(comboBox3.Text, out limitRows);
                        if (OriginalTextBoxvalue.IndexOf('*') == 0)
                        {
                            // Worked example: *Red Car becomes "red car" once * is removed and the
                            // text lowercased. It splits into red and car and gives (U.Question
                            // LIKE @word0) AND (U.Question LIKE @word1) AND, with %red% and %car%
                            // bound later. The "* " preset from button17 leaves a single space,
                            // which splits into two empty words, each bound as %% and so matching
                            // any non-null Question.
                            searchTxtTmp = OriginalTextBoxvalue.Replace("*", "").ToLower().Split(space);
                            searchTxt = "";
                            // The one-word branch writes the same clause the loop would write for
                            // a single word, so @word0 always exists.
                            if (searchTxtTmp.Length > 1)
                            {
                                for (int i = 0; i <= searchTxtTmp.Length - 1; i++)
                                {
                                    searchTxt = searchTxt + "(U.Question LIKE @word" + i + ")" + " AND ";
                                }
                            }
                            else
                            {
                                searchTxt = searchTxt + "(U.Question LIKE @word0)" + " AND ";
                            }

                            // The four query variants below differ only in LIMIT: ALL in comboBox3
                            // gives 1000000, and any other value gives limitRows. comboBox4 leaves
                            // the query text unchanged and only decides the @BakDateTime value
                            // bound later. Columns carry the U. prefix, so the table expression in
                            // Globals.listTable has to expose its rows under that alias.
                            if (comboBox3.Text == "ALL" && comboBox4.Text == "ALL")
                            {
                                // DATEDIFF(AnswerFileDate, @BakDateTime) counts whole days after
                                // the back date. Rows must be at least one day past it, and
                                // sorting on that count in descending order puts the newest first.
                                // A row also needs AnswerDelete=0 and either AnswerStatus below 2,
                                // or below 5 when AnswerOwner is the current user.
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.listTable + " WHERE ((" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<2))" + " OR (" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<5) AND (U.AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT 1000000;";
                            }


                            if (comboBox3.Text != "ALL" & comboBox4.Text == "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.listTable + " WHERE ((" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<2))" + " OR (" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<5) AND (U.AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT " + limitRows + ";";
                            }


                            if (comboBox3.Text == "ALL" & comboBox4.Text != "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.listTable + " WHERE ((" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<2))" + " OR (" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<5) AND (U.AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT 1000000;";
                            }


                            if (comboBox3.Text != "ALL" & comboBox4.Text != "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.listTable + " WHERE ((" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<2))" + " OR (" + searchTxt + "(U.AnswerDelete=0) AND (U.AnswerStatus<5) AND (U.AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT " + limitRows + ";";
                            }
                        }
                        else
                        {
                            // Without a leading *, the same word split is applied to the
                            // unqualified Question column of one table, Globals.qDATA plus
                            // strDBName.
                            searchTxtTmp = OriginalTextBoxvalue.ToLower().Split(space);
                            searchTxt = "";
                            if (searchTxtTmp.Length > 1)
                            {
                                for (int i = 0; i <= searchTxtTmp.Length - 1; i++)
                                {
                                    searchTxt = searchTxt + "(Question LIKE @word" + i + ")" + " AND ";
                                }
                            }
                            else
                            {
                                searchTxt = searchTxt + "(Question LIKE @word0)" + " AND ";
                            }

                            // The same LIMIT-only variation as in the * branch; the date range
                            // again depends only on the bound parameters.
                            if (comboBox3.Text == "ALL" && comboBox4.Text == "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.qDATA + strDBName + " WHERE ((" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<2))" + " OR (" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<5) AND (AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT 1000000;";
                            }

                            if (comboBox3.Text != "ALL" && comboBox4.Text == "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.qDATA + strDBName + " WHERE ((" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<2))" + " OR (" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<5) AND (AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT " + limitRows + ";";
                            }

                            if (comboBox3.Text == "ALL" && comboBox4.Text != "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.qDATA + strDBName + " WHERE ((" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<2))" + " OR (" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<5) AND (AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT 1000000;";
                            }

                            if (comboBox3.Text != "ALL" && comboBox4.Text != "ALL")
                            {
                                strSQLcodeSearch = "SELECT DISTINCT Question, QuestionToAnswerDB, AnswerFileDate, (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)) AS days FROM " + Globals.qDATA + strDBName + " WHERE ((" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<2))" + " OR (" + searchTxt + "(AnswerDelete=0) AND (AnswerStatus<5) AND (AnswerOwner=@NameUser))" + " AND (AnswerFileDate BETWEEN @BakDateTime AND @CurrentDateTime)" + ") AND (CONVERT(DATEDIFF(AnswerFileDate, @BakDateTime),SIGNED)>0) ORDER BY CONVERT(days,SIGNED) DESC LIMIT " + limitRows + ";";
                            }
                        }

                        MySqlConnection myCONN;
                        // Each cluster gets its own connection, built from that cluster's conMySQL
                        // string.
                        myCONN = new MySqlConnection(myCluster.conMySQL);

                        try
                        {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            MySqlCommand cmdSearch = new MySqlCommand(strSQLcodeSearch, myCONN);
                            // Word parameters are bound in the same index order used to build the
                            // clauses, so every @wordN written into the query has a value.
                            for (int i = 0; i <= searchTxtTmp.Length - 1; i++)
                            {
                                cmdSearch.Parameters.AddWithValue("@word" + i, "%" + searchTxtTmp[i] + "%");
                            }
                            cmdSearch.Parameters.AddWithValue("@NameUser", Globals.NameUser);
                            DateTime cDT = System.DateTime.Now;
                            // Rebuilding the current time from its parts and parsing it back drops
                            // fractional seconds, so @CurrentDateTime holds whole seconds.
                            DateTime DateTimeNOW = Convert.ToDateTime(cDT.Year.ToString() + "-" + cDT.Month.ToString() + "-" + cDT.Day.ToString() + " " + cDT.Hour.ToString() + ":" + cDT.Minute.ToString() + ":" + cDT.Second.ToString());

                            if (comboBox4.Text != "ALL")
                            {
                                // Worked example: 30 in comboBox4 gives totalDays -30, so BackDate
                                // is 30 days before now and only later rows are kept. With ALL,
                                // the lower bound is a fixed date far in the past.
                                totalDays = -1 * Convert.ToInt32(comboBox4.Text);
                                BackDate = DateTimeNOW.AddDays(totalDays);
                                cmdSearch.Parameters.Add("@BakDateTime", MySqlDbType.DateTime).Value = BackDate;
                            }
                            else
                            {
                                cmdSearch.Parameters.Add("@BakDateTime", MySqlDbType.DateTime).Value = Convert.ToDateTime("1960-01-01 00:00:00");
                            }

                            cmdSearch.Parameters.Add("@CurrentDateTime", MySqlDbType.DateTime).Value = DateTimeNOW;
                            try
                            {
                                myCONN.Open();
                                MySqlDataReader reader = cmdSearch.ExecuteReader();
                                if (reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        DateTime dTime = reader.GetDateTime(2);
                                        // Dates are shown as day.month.year without leading zeros;
                                        // for example day 5 of month 3 shows as 5.3 followed by
                                        // the year.
                                        string thisTime = dTime.Day.ToString() + "." + dTime.Month.ToString() + "." + dTime.Year.ToString();
                                        listBox1.Items.Add(thisTime + " » " + reader.GetString(0) + " » " + reader.GetString(1));
                                        // DoEvents lets a click set StopSearchAnswer between rows
                                        // while the reader is still open.
                                        Application.DoEvents();

                                        // Stopping jumps straight to FINISH_SEARCH. The goto
                                        // leaves the nested try blocks, and their finally blocks
                                        // still run on the way out.
                                        if (StopSearchAnswer == true) { reader.Close(); myCONN.Close(); goto FINISH_SEARCH; }
                                    }
                                    reader.NextResult();
                                }
                                else
                                {
                                    // This message appears once per cluster, so several clusters
                                    // without a match give several dialogs.
                                    MessageBox.Show("No rows found.");
                                }
                                reader.Close();
                                myCONN.Close();
                            }
                            catch (System.Exception)
                            {
                                // A query error on one cluster shows the general message, and the
                                // loop continues with the next cluster.
                                MessageBox.Show(this, Globals.GeneralErrMsg, "Search Error", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            finally
                            {
                                myCONN.Close();
                            }
                        }
                        catch (System.Exception)
                        {
                            myCONN.Close();
                            myCONN.Dispose();
                        }
                        finally
                        {
                            myCONN.Close();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // Reached on normal completion, through the stop goto, or after the outer catch
            // swallows an error. StopSearchAnswer is reset here so the next search does not end at
            // its first row.
            FINISH_SEARCH:
            StopSearchAnswer = false;
            button2.Text = "Refresh My Answers";
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        /// <summary>
        /// Opens a new getPublicAnswer window on every click.
        /// </summary>
        private void getPublicAnswersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getPublicAnswer getAnswerPublic = new getPublicAnswer();
            getAnswerPublic.Show();
        }
        /// <summary>
        /// Recomputes Globals.listTable from Globals.listTableExist without reading checkBox3
        /// itself. With radioButton11 checked the excluded tables are removed; otherwise the full
        /// list is used.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton11.Checked == true)
            {
                Globals.listTable = excludeTableAnswerName(sender, e, Globals.listTableExist, excludeListTable(sender, e));
            }
            else
            {
                Globals.listTable = Globals.listTableExist;
            }
        }
        /// <summary>
        /// A public copy of the same rule, so code outside this form can recompute
        /// Globals.listTable.
        /// </summary>
        public void radioButton11STATE(object sender, EventArgs e)
        {
            if (radioButton11.Checked == true)
            {
                Globals.listTable = excludeTableAnswerName(sender, e, Globals.listTableExist, excludeListTable(sender, e));
            }
            else
            {
                Globals.listTable = Globals.listTableExist;
            }
            return;
        }
        /// <summary>
        /// The window receives this form, which gives it access to the form's public members such
        /// as radioButton11STATE.
        /// </summary>
        private void excludeFieldSearchInLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            excludeFieldSearchInLine excludefieldInline = new excludeFieldSearchInLine(this);
            excludefieldInline.Show();
        }
        /// <summary>
        /// Opens a new newCluster window on every click.
        /// </summary>
        private void addClusterInMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newCluster addClusterInMatrix = new newCluster();
            addClusterInMatrix.Show();
        }
        /// <summary>
        /// searchInCluster receives this form as a reference.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            searchInCluster sic = new searchInCluster(this);
            sic.Show();
        }
        /// <summary>
        /// Follows the same exit rule as the other exit entry: the application quits only when
        /// Program.fileTempDelete returns true.
        /// </summary>
        private void eXITToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (Program.fileTempDelete(sender, e) == true)
            {
                Application.Exit();
            }
        }
        /// <summary>
        /// Each of these menu handlers opens a new, independent instance of its window on every
        /// click.
        /// </summary>
        private void tELEXToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TELEX telex = new TELEX();
            telex.Show();
        }
        private void addBugReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddBugReport addBugR = new AddBugReport();
            addBugR.Show();
        }
        private void addFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFeature addFeatureR = new AddFeature();
            addFeatureR.Show();
        }
        private void addFeedBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFeeadBack addFeeadBackR = new AddFeeadBack();
            addFeeadBackR.Show();
        }
        /// <summary>
        /// Presets the search text with the * prefix and a space, so the next button15 search runs
        /// over Globals.listTable; the URL box is cleared.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            textBox1.Text = "* ";
            textBoxHTTP.Text = "";
        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one losing its check,
        /// so the layout is applied only when Checked is true. It sets up the answers layout:
        /// question input and button15 shown, the HTTP box and panel2 hidden, the timer checkbox
        /// and the filter combos visible.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked == true) { 
            textBox1.Text = "*";
            labelESCAPE.Visible = true;
            label1.Text = "My Question >_";
            label2.Text = "My Answers";
            button15.Visible = true;
            button1.Visible = false;
            labelHTTP.Visible = false;
            textBoxHTTP.Visible = false;
            label9.Visible = false;
            panel2.Visible = false;
            checkBox1.Visible = true;
            label12.Visible = true;
            label13.Visible = true;
            label13.Visible = true;
            label14.Visible = true;
            comboBox1.Visible = true;
            comboBox3.Visible = true;
            comboBox4.Visible = true;
            button2.Text = "Refresh My Answers";
            }
         
        }
        /// <summary>
        /// Applies the same answers layout as radioButton10 and then recomputes Globals.listTable.
        /// Unlike the layout step, the recompute also runs when the button is unchecked, which
        /// restores the full Globals.listTableExist.
        /// </summary>
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButton11.Checked == true) { 
            textBox1.Text = "*";
            labelESCAPE.Visible = true;
            label1.Text = "My Question >_";
            label2.Text = "My Answers";
            button15.Visible = true;
            button1.Visible = false;
            labelHTTP.Visible = false;
            textBoxHTTP.Visible = false;
            label9.Visible = false;
            panel2.Visible = false;
            checkBox1.Visible = true;
            label12.Visible = true;
            label13.Visible = true;
            label14.Visible = true;
            comboBox1.Visible = true;
            comboBox3.Visible = true;
            comboBox4.Visible = true;
            button2.Text = "Refresh My Answers";
            }

            if(radioButton11.Checked == true)
            {
                Globals.listTable = excludeTableAnswerName(sender, e, Globals.listTableExist, excludeListTable(sender, e));
            }
            else
            {
                Globals.listTable = Globals.listTableExist;
            }
            return;
        }
        /// <summary>
        /// The file description layout clears the text, shows button1 and panel2, and hides the
        /// answer-search controls and combos.
        /// </summary>
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton12.Checked == true) { 
                textBox1.Text = "";
                labelESCAPE.Visible = false;
                label1.Text = "File Description >_";
                label2.Text = "Files Description";
                button15.Visible = false;
                button1.Visible = true;
                labelHTTP.Visible = false;
                textBoxHTTP.Visible = false;
                label9.Visible = true;
                panel2.Visible = true;
                checkBox1.Visible = false;
                label12.Visible = false;
                label13.Visible = false;
                label14.Visible = false;
                comboBox1.Visible = false;
                comboBox4.Visible = false;
                comboBox3.Visible = false;
                button2.Text = "Refresh My File Description";
            }
        }
        /// <summary>
        /// The URL description layout works like radioButton12's but also shows and enables the
        /// HTTP box.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton13.Checked == true) { 
                textBox1.Text = "";
                labelESCAPE.Visible = false;
                label1.Text = "Url Description >_";
                label2.Text = "Urls Description";
                button15.Visible = false;
                button1.Visible = true;
                labelHTTP.Visible = true;
                textBoxHTTP.Visible = true;
                textBoxHTTP.Enabled = true;
                label9.Visible = true;
                panel2.Visible = true;
                checkBox1.Visible = false;
                label12.Visible = false;
                label13.Visible = false;
                label14.Visible = false;
                comboBox1.Visible = false;
                comboBox3.Visible = false;
                comboBox4.Visible = false;
                button2.Text = "Refresh My Url Description";
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// components is disposed only when disposing is true and components is not null; the base
        /// Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
