/*
 * Partial class code for the main form: it builds database file paths from the group, item and
 * field globals, serializes objects to bytes, and reads binary columns in chunks. It also opens,
 * updates and deletes answer rows in MySQL tables, and wires menu items, timers and search
 * buttons. Answers are read from pipe-separated rows in listBox2. Before any database call,
 * Globals.currentDB and the current key and IV globals are set from the selected row, and
 * mimeReturn reads currentDB from there. Opening an answer writes its blob to a temp file, then
 * starts the program that the mime list file gives for its extension.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using MySql.Data.MySqlClient;
using Cryptography;

namespace FennoNo
{
    public partial class Main : Form
    {
        /// <summary>
        /// Builds the path of the database file from NameGroup, NameItem and NameField. Example
        /// with PathDB "P\", NameGroup "|A&gt;", NameItem "B&gt;" and NameField "C&gt;x": this
        /// gives "P\A&gt;", then "P\A\", then "P\A\B\", then "P\A\B\C&gt;x", which is cut to
        /// "P\A\B\C". The last segment "C" names the file, so the result is "P\A\B\C\C.sqlite3".
        /// </summary>
        string returnPathDBName()
        {
            // Create a "tree path" : PathDB>NameGroup+NameItem+NameField
            string sPathDB = "";
            sPathDB = FennoNo.Globals.NameGroup;            // NameGroup >Student
            // Replaces every '|' in NameGroup with PathDB, not just the first one.
            sPathDB = sPathDB.Replace("|", FennoNo.Globals.PathDB); // PathDB
            sPathDB = sPathDB.Replace(">", "\\");
            sPathDB = sPathDB + FennoNo.Globals.NameItem;           // NameItem
            sPathDB = sPathDB.Replace("|", "\\"); // PathDB + NameGroup
            sPathDB = sPathDB.Replace(">", "\\");
            sPathDB = sPathDB + FennoNo.Globals.NameField; // NameField
            sPathDB = sPathDB.Replace("|", "\\");
            // At this point the only '>' left come from NameField, so the path keeps the NameField
            // text up to its first '>'.
            sPathDB = sPathDB.Split('>')[0];
            string nameDB = sPathDB;
            string[] pathParts = nameDB.Split('\\');
            // The last backslash segment becomes the database name. If the path ends in '\', this
            // segment is empty and the file name becomes just ".sqlite3".
            nameDB = pathParts[pathParts.Length - 1];
            sPathDB = sPathDB + "\\" + nameDB + ".sqlite3";
            return sPathDB;
        }

        /// <summary>
        /// Builds the same folder path as returnPathDBName, with NewNameField in place of
        /// Globals.NameField, but does not append a "\name.sqlite3" file part. With the example
        /// above it returns "P\A\B\C".
        /// </summary>
        string returnNewPathDB(string NewNameField)
        {
            // Create a "tree path" : PathDB>NameGroup+NameItem+NameField
            string sNewPathDB = "";
            sNewPathDB = FennoNo.Globals.NameGroup;            // NameGroup >Student
            sNewPathDB = sNewPathDB.Replace("|", FennoNo.Globals.PathDB); // PathDB
            sNewPathDB = sNewPathDB.Replace(">", "\\");
            sNewPathDB = sNewPathDB + FennoNo.Globals.NameItem;           // NameItem
            sNewPathDB = sNewPathDB.Replace("|", "\\"); // PathDB + NameGroup
            sNewPathDB = sNewPathDB.Replace(">", "\\");
            sNewPathDB = sNewPathDB + NewNameField; // NameField
            sNewPathDB = sNewPathDB.Replace("|", "\\");
            sNewPathDB = sNewPathDB.Split('>')[0];
            return sNewPathDB;
        }

        string returnNewNameDB(string NewPathDb)        
        {
            // Return NameDB
            string[] aNewPathDb = NewPathDb.Split('\\');
            // Takes the text after the last backslash. A path with no backslash comes back whole,
            // and one ending in '\' gives "".
            string pNewPathDb = aNewPathDb[aNewPathDb.Length - 1];
            return pNewPathDb;
        }

        string returnRootNameDB(string rootPathDb)
        {
            // Removes every '|' and keeps any '>' separators, unlike returnRootDB.
            string rootNamePathDb = "";
            // Return NameDB
            rootNamePathDb = rootPathDb.Replace("|", "");
            return rootNamePathDb;
        }

        /// <summary>
        /// Gives the root part of a tree path: all '|' are removed, then only the text before the
        /// first '&gt;' is kept. Example: "|Root&gt;Group&gt;Item" gives "Root".
        /// </summary>
        string returnRootDB(string rootPathDb)
        {
            string rootTopNamePathDb = "";
            // Create a "tree path" : PathDB>NameGroup+NameItem+NameField
            rootTopNamePathDb = rootPathDb.Replace("|", "");
            rootTopNamePathDb = rootTopNamePathDb.Split('>')[0];
            return rootTopNamePathDb;
        }

        /// <summary>
        /// Counts the listBox5 entries whose root, found by returnRootDB, equals rootPathDb
        /// exactly. The match is case-sensitive, so the caller must pass a root already stripped
        /// the same way.
        /// </summary>
        public int countRootDB(object sender, EventArgs e, string rootPathDb)
        {
            int countPathDb = 0;
            for (int i = 0; i < listBox5.Items.Count; i++)
            {
                if (rootPathDb == returnRootDB(listBox5.Items[i].ToString()))
                {
                    countPathDb = countPathDb + 1;
                }
            }
            return countPathDb;
        }
        // ************************************************************
        // Classical Byte Array to Object functions

		// Convert an object to a byte array
        private byte[] ObjectToByteArray(Object obj) {
            // A null object gives a null array, not an empty one, so callers must check for null.
            if (obj == null)
                return null;
            // BinaryFormatter needs the object's type to be marked serializable, or Serialize
            // throws.
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            return ms.ToArray();
        }

		// Convert a byte array to an Object
        private Object ByteArrayToObjectByte(byte[] arrBytes) {
            // Copies the bytes into a new stream so they can be deserialized. A null array throws
            // at arrBytes.Length.
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binForm = new BinaryFormatter();
            memStream.Write(arrBytes, 0, arrBytes.Length);
            // Rewinds to the start, because Write leaves the position at the end and Deserialize
            // reads from the current position.
            memStream.Seek(0, SeekOrigin.Begin);
            return binForm.Deserialize(memStream);
        }
        // ************************************************************
        // Quote a table name as a MySQL identifier
        private static string QuoteTableName(string name)
        {
            // Doubles any backtick in the name and wraps it in backticks, which is MySQL
            // identifier quoting. Example: a`b becomes `a``b`. Table names are quoted this way
            // because they cannot be passed as command parameters.
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// Reads the whole binary value of column 0 of the reader's current row, so Read must
        /// already have returned true. The read goes in 2 KB steps. Example: a 5000-byte value is
        /// read as 2048, 2048 and 904 bytes, then GetBytes returns 0 and the loop ends.
        /// </summary>
        private static byte[] GetBytesReader(MySqlDataReader reader)
        {
            const int CHUNK_SIZE = 2 * 1024;
            byte[] buffer = new byte[CHUNK_SIZE];
            long bytesRead;
            long fieldOffset = 0;

            using (MemoryStream stream = new MemoryStream())
            {
                while ((bytesRead = reader.GetBytes(0, fieldOffset, buffer, 0, buffer.Length)) > 0)
                {
                    stream.Write(buffer, 0, (int)bytesRead);
                    // The field offset moves forward by the bytes actually read. The last chunk
                    // can be shorter than the buffer, so only bytesRead bytes are written.
                    fieldOffset += bytesRead;
                } // while
                return stream.ToArray();
            } // using                        
        }

            /// <summary>
            /// Opens the answer selected in listBox2: it picks the cluster connection and the key
            /// for the row, writes the stored file to the temp folder, then, if the user agrees,
            /// starts the program that the mime list gives for its extension.
            /// </summary>
            private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            // open 
            string sIdMime = "";
            string file_application_to_open = "";

            this.Cursor = Cursors.WaitCursor;

            try
            {
                CryptographyFunction cryptographyFunction = new CryptographyFunction();

                if (listBox2.SelectedIndex != -1)
                {
                    connectionClusterId cConn = new connectionClusterId();
                    // The listbox text is split on '|'. Columns 0, 1, 6, 8, 9, 11 and 14 are used,
                    // so a row with fewer than 15 parts throws here, and the outer catch reports
                    // it.
                    string[] columns = listBox2.Items[listBox2.SelectedIndex].ToString().Split('|');
                    string encryption = columns[6].Replace(" ", "");
                    string idAnswer = columns[9].Replace(" ", "");
                    string clusterId = columns[14].Replace(" ", "");
                    // Correct value 9 for IdAnswer

                    // Search by clusterID
                    foreach (connectionClusterId d in listClusterConnection)
                    {
                        // The last matching cluster id wins. If none matches, cConn stays the
                        // freshly built instance, and its connection string is used as it stands.
                        if (d.Id == clusterId)
                        {
                            cConn = d;
                        }
                    }

                    // Sets the global key and IV that decrypt this answer. Any text not listed
                    // falls to the default, which uses the internal key just like
                    // "EncryptedInternalKey".
                    switch (encryption)
                    {
                        case "NoEncrypted":
                            FennoNo.Globals.CurrentKeySystem = "";
                            FennoNo.Globals.CurrentIVSystem = "";
                            break;

                        case "EncryptedInternalKey":
                            FennoNo.Globals.CurrentKeySystem = FennoNo.Globals.PrivateKeySystemInternal;
                            FennoNo.Globals.CurrentIVSystem = FennoNo.Globals.PrivateIVSystemInternal;
                            break;

                        case "EncryptedExternalKey":
                            FennoNo.Globals.CurrentKeySystem = FennoNo.Globals.PrivateKeySystemExternal;
                            FennoNo.Globals.CurrentIVSystem = FennoNo.Globals.PrivateIVSystemExternal;
                            break;

                        case "EncryptedPrivateKey":
                            FennoNo.Globals.CurrentKeySystem = FennoNo.Globals.PrivateKeySystemUser;
                            FennoNo.Globals.CurrentIVSystem = FennoNo.Globals.PrivateIVSystemUser;
                            break;

                        default:
                            FennoNo.Globals.CurrentKeySystem = FennoNo.Globals.PrivateKeySystemInternal;
                            FennoNo.Globals.CurrentIVSystem = FennoNo.Globals.PrivateIVSystemInternal;
                            break;
                    }
                    
                    // currentDB has to be set before mimeReturn runs, because mimeReturn reads its
                    // table name from this global, not from a parameter.
                    FennoNo.Globals.currentDB = columns[11].Replace(" ", "");
                    string tableName = FennoNo.Globals.currentDB;
                    
                    // Send Active/IdAnswer keyword value + Active/AnswerTopicName keyword value 
                    // --> This search the extension for AnswerData blob file
                    sIdMime = mimeReturn(sender, e, idAnswer, cConn);

                    // Get program name to run file type in temp folder 
                    // with Active/AnswerFileMime keyword value
                    file_application_to_open = fileExeReturn(sender, e, sIdMime);

                    //Returns the AnswerData
                    MySqlConnection conn = new MySqlConnection(cConn.conMySQL);

                    try
                    {
                        // The adapter opens and closes the connection itself during Fill, so no
                        // explicit Open is needed. The table name is the qDATA prefix plus column
                        // 11, quoted.
                        MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT AnswerData FROM " + QuoteTableName(FennoNo.Globals.qDATA + tableName) + " WHERE (IdAnswer=@IdAnswer);", conn);
                        adapter.SelectCommand.CommandType = CommandType.Text;
                        adapter.SelectCommand.Parameters.AddWithValue("@IdAnswer", idAnswer);
                        DataTable dt;
                        dt = new DataTable();
                        adapter.Fill(dt);

                        // Returns the MIME value
                        if (dt.Rows.Count == 1)
                        {
                            // A file is written only when exactly one row matches. With zero or
                            // several rows nothing is written, yet the view prompt below still
                            // appears.
                            foreach (DataRow dw in dt.Rows)
                            {
                                // Active/AnswerData - Byte data
                                byte[] ByteDataMime = (byte[])dw["AnswerData"];

                                // WITH ENCRYPTION
                                if (encryption != "NoEncrypted")
                                {
                                    //Get plaintext
                                    string sPlaintext = cryptographyFunction.decryptStringFromBytes_AES(ByteDataMime, cryptographyFunction.StrToByteArray(FennoNo.Globals.CurrentKeySystem), cryptographyFunction.StrToByteArray(FennoNo.Globals.CurrentIVSystem));

                                    // Convert a string content to byte[]
                                    byte[] blobDeCombinedDecryptData = cryptographyFunction.StrByte(sPlaintext);

                                    // Write the file with the plaintext data

                                    using (BinaryWriter file = new BinaryWriter(File.Open(FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime, FileMode.Create)))
                                    {
                                        file.Write(blobDeCombinedDecryptData);
                                        file.Close();
                                    }
                                }
                                else
                                {
                                    // FileMode.Create overwrites any earlier temp file with the
                                    // same extension. Each extension has a single temp slot,
                                    // "temp" plus the extension.
                                    using (BinaryWriter file = new BinaryWriter(File.Open(FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime, FileMode.Create)))
                                    {
                                        file.Write(ByteDataMime);
                                        file.Close();
                                    }
                                }
                            }
                        }

                        this.Cursor = Cursors.Arrow;

                        if (MessageBox.Show(this, "View this answer ?" + "\n" + " " + "\n" + columns[0].Replace(" >>", "") + "\n" + " " + "\n" + "File Name : " + columns[1], "View Answer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                        {
                            // Run the application file open a document
                            string uri_or_file_name = "";

                            switch (FennoNo.Globals.FennoNoRunOn)
                            {
                                case "ubuntu":
                                    uri_or_file_name = "file://" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                    break;

                                case "windows":

                                    switch (file_application_to_open.ToLower())
                                    {
                                        case "chrome":
                                            uri_or_file_name = "file:///" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;

                                        case "firefox":
                                            uri_or_file_name = "file:///" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;

                                        case "opera":
                                            uri_or_file_name = "file:///" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;

                                        case "iexplore":
                                            uri_or_file_name = "file:///" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;

                                        case "microsoftedge":
                                            uri_or_file_name = "file:///" + FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;

                                        default:
                                            uri_or_file_name = FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                            break;
                                    }
                                    break;

                                default:
                                    uri_or_file_name = FennoNo.Globals.PathFennoNoTemp + "temp" + sIdMime;
                                    break;
                            }

                            // FileName is the program found by fileExeReturn. When the mime list
                            // has no entry it is empty, Process.Start throws, and the inner catch
                            // shows the error.
                            System.Diagnostics.Process processNs = new System.Diagnostics.Process()
                            {
                                StartInfo = new System.Diagnostics.ProcessStartInfo()
                                {
                                    FileName = file_application_to_open,
                                    Arguments = uri_or_file_name
                                }
                            };
                            processNs.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        string text = "System Error : " + ex.Message;
                        string caption = "Reader Error";

                        MessageBoxButtons button = MessageBoxButtons.OK;
                        if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            // Disposing here and again in finally is harmless, since Dispose can
                            // be called more than once on a connection.
                            conn.Dispose();
                        }
                    }
                    finally
                    {
                        conn.Dispose();
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "System Error : " + ex.Message;
                string caption = "Reader Error";

                MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            finally
            {
                // The cursor is reset in every path, including the early return in the catch
                // above.
                this.Cursor = Cursors.Arrow;
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Returns the AnswerFileMime value for one IdAnswer in the table named by
        /// Globals.currentDB, using the given cluster connection. It returns "" when no row
        /// matches, the value is null, or the query fails.
        /// </summary>
        string mimeReturn(object sender, EventArgs e, string sAnswerId, connectionClusterId conCID)
        {
            // Search by IdAnswer keyword
            string strIdMime = "";
            String sTableName = FennoNo.Globals.currentDB;
            string sSQL2 = "SELECT AnswerFileMime FROM " + QuoteTableName(FennoNo.Globals.qDATA + sTableName) + " WHERE (IdAnswer=@IdAnswer);";

            MySqlConnection conn = new MySqlConnection(conCID.conMySQL);
            try
            {
                conn.Open();
                MySqlCommand cmdMime = new MySqlCommand(sSQL2, conn);
                cmdMime.Parameters.AddWithValue("@IdAnswer", sAnswerId);
                // ExecuteScalar returns the first column of the first row. Convert.ToString turns
                // a null or DBNull into "", so a missing row reads as an empty extension.
                strIdMime = Convert.ToString(cmdMime.ExecuteScalar()); 
                conn.Close();
                conn.Dispose();
            }
            catch (Exception ex)
            {
                string text = "System Error : " + ex.Message;
                string caption = "Error :";
                // The detailed exception text is replaced by the general error message, so the
                // user never sees ex.Message here.
                text = FennoNo.Globals.GeneralErrMsg;

                MessageBoxButtons button = MessageBoxButtons.OK;
                
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return strIdMime;
        }

        /// <summary>
        /// Looks up which program opens a file extension in the mime list file. The file holds a
        /// "[ext]" line followed by the program name, or, if the next line is blank, the line after
        /// that. Example: "[.pdf]" followed by "viewer" returns "viewer". The match is
        /// case-insensitive, all lines are lowercased, and the scan runs to the end, so a later
        /// duplicate entry overrides an earlier one.
        /// </summary>
        string fileExeReturn(object sender, EventArgs e, string sMimeFile)
        {
            // Search mime type in file mime list
            string file_application_to_open = "";
            // A missing mime file gives "", with no error shown.
            if (System.IO.File.Exists(FennoNo.Globals.FileMime))
            {
                FileStream objStreamFile;
                StreamReader objSearchFile;
                String st = null;
                objStreamFile = new FileStream(FennoNo.Globals.FileMime, FileMode.Open);
                objSearchFile = new StreamReader(objStreamFile);
                try
                {
                    while (!objSearchFile.EndOfStream)
                    {

                        st = objSearchFile.ReadLine().ToLower();
                        if (st != "")
                        {
                            if (st == "[" + sMimeFile.ToLower() + "]")
                            {
                                // If "[ext]" is the last line, ReadLine returns null and ToLower
                                // throws, which the catch turns into an "Error 7" message and an
                                // empty result.
                                st = objSearchFile.ReadLine().ToLower();
                                if (st != "")
                                {
                                    file_application_to_open = st;
                                }
                                else
                                {
                                    st = objSearchFile.ReadLine().ToLower();
                                    file_application_to_open = st;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error 7 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
                    file_application_to_open = "";
                }
                finally
                {
                    objSearchFile.Close();
                    objStreamFile.Close();
                }
            }
            return file_application_to_open;
        }


        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the status, description and restriction text for the selected answer. It only does
        /// so when column 8 of the row equals the signed-in user's name.
        /// </summary>
        private void ApplySettings_Click(object sender, EventArgs e)
        {
            bool resultApply = false;
            if (listBox2.SelectedIndex != -1)
            {
                string[] columns = listBox2.Items[listBox2.SelectedIndex].ToString().Split('|');

                if (columns[8].Replace(" ", "") == FennoNo.Globals.NameUser)
                {
                    // Credential is the same
                    // Update status settings
                    string idAnswer = columns[9].Replace(" ", "");
                    // Maps radio buttons 1 to 5 onto status 0 to 4. Later checks override earlier
                    // ones, and with none checked the status stays 0.
                    int Astatus = 0;
                    if (radioButton1.Checked) Astatus = 0;
                    if (radioButton2.Checked) Astatus = 1;
                    if (radioButton3.Checked) Astatus = 2;
                    if (radioButton4.Checked) Astatus = 3;
                    if (radioButton5.Checked) Astatus = 4;

                    string tableName = columns[11].Replace(" ", "");

                    string sSQL2 = "UPDATE " + QuoteTableName(FennoNo.Globals.qDATA + tableName) + " SET AnswerStatus=@AnswerStatus,AnswerDescription=@AnswerDescription,AnswerMotivationRestriction=@AnswerMotivationRestriction WHERE (IdAnswer=@IdAnswer);";

                    // Uses the global connection string, not the cluster connection that
                    // listBox2_DoubleClick picks from column 14.
                    MySqlConnection conn2 = new MySqlConnection(FennoNo.Globals.ConnectionMySQL);
                    try
                    {
                        conn2.Open();
                        MySqlCommand cmd2 = new MySqlCommand(sSQL2, conn2);
                        cmd2.Parameters.Add("@AnswerStatus", MySqlDbType.Int32).Value = Astatus;
                        cmd2.Parameters.Add("@AnswerDescription", MySqlDbType.String).Value = textBox2.Text;
                        cmd2.Parameters.Add("@AnswerMotivationRestriction", MySqlDbType.String).Value = textBox3.Text;
                        cmd2.Parameters.AddWithValue("@IdAnswer", idAnswer);
                        cmd2.ExecuteNonQuery();
                        conn2.Close();
                        conn2.Dispose();
                        resultApply = true;
                    }
                    catch (Exception ex)
                    {
                        string text = "System Error : " + ex.Message;
                        string caption = "Reader Error";
                        text = FennoNo.Globals.GeneralErrMsg;

                        MessageBoxButtons button = MessageBoxButtons.OK;
                        if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            conn2.Close();
                            conn2.Dispose();
                        }
                    }
                    finally
                    {
                        // The success message appears only after ExecuteNonQuery returned. Any
                        // failure leaves resultApply false.
                        if (resultApply == true)
                        {
                            MessageBox.Show("The settings was apply succesful.", "FennoNo", MessageBoxButtons.OK);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("The settings was not apply succesful.The user is different.", "FennoNo", MessageBoxButtons.OK);
                }
            }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Statuses 3 and 4 (radio buttons 4 and 5) enable the restriction text box, and the
        /// handlers for buttons 1 to 3 disable it again.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked == true)
            {
                textBox3.Enabled = true;
            }
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked == true)
            {
                textBox3.Enabled = true;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked == true)
            {
                // By default selected - Disable the text box for write
                textBox3.Enabled = false;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked == true)
            {
                // By default selected - Disable the text box for write
                textBox3.Enabled = false;
            }
        }

        private void radioButton1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioButton1.Checked == true)
            {
                // By default selected - Disable the text box for write
                textBox3.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected answer row after a confirmation. The owner is checked twice:
        /// against column 8 here, and again through the AnswerOwner condition in the DELETE.
        /// </summary>
        private void DeleteAnswer_Click(object sender, EventArgs e)
        {
            bool resultApply = false;
            if (listBox2.SelectedIndex != -1)
            {
                // Check rights for delete row: the answer's owner is the signed-in user
                string text = "Do you want to delete row?";
                string caption = "Deleted Row";

                MessageBoxButtons button = MessageBoxButtons.OKCancel;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    string[] columns = listBox2.Items[listBox2.SelectedIndex].ToString().Split('|');
                    if (columns[8].Replace(" ", "") == FennoNo.Globals.NameUser)
                    {
                        // Credential is the same
                        string idAnswer = columns[9].Replace(" ", "");

                        string tableName = columns[11].Replace(" ", "");

                        // The WHERE clause also requires AnswerOwner to equal the current user, so
                        // a row owned by someone else is never removed even if the local check
                        // passes.
                        string sSQL2 = "DELETE FROM " + QuoteTableName(FennoNo.Globals.qDATA + tableName) + " WHERE ((IdAnswer=@IdAnswer) AND (AnswerOwner=@AnswerOwner));";

                        MySqlConnection conn3 = new MySqlConnection(FennoNo.Globals.ConnectionMySQL);
                        try
                        {
                            conn3.Open();
                            MySqlCommand cmd3 = new MySqlCommand(sSQL2, conn3);
                            cmd3.Parameters.AddWithValue("@IdAnswer", idAnswer);
                            cmd3.Parameters.AddWithValue("@AnswerOwner", FennoNo.Globals.NameUser);
                            cmd3.ExecuteNonQuery();
                            conn3.Close();
                            conn3.Dispose();

                            // Refreshes the answer list before resultApply is set. If the refresh
                            // throws, the row is already deleted but the catch shows an error
                            // instead of the success message.
                            DisplayAnswer_Click(sender, e);
                            resultApply = true;
                        }
                        catch (Exception ex)
                        {
                            string text10 = "System Error : " + ex.Message;
                            string caption10 = "Reader Error";

                            MessageBoxButtons button10 = MessageBoxButtons.OK;
                            if (MessageBox.Show(this, text10, caption10, button10, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                            {
                                conn3.Close();
                                conn3.Dispose();
                            }
                        }
                        finally
                        {
                            if (resultApply == true)
                            {
                                MessageBox.Show("The rows was delete succesful.", "FennoNo", MessageBoxButtons.OK);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("The rows was not delete succesful. The user is different.", "FennoNo", MessageBoxButtons.OK);
                    }
                }
            }

        }

        /// <summary>
        /// Deletes every row of the selected question that the current user owns. The question text
        /// and table name are parsed from the listBox1 entry.
        /// </summary>
        private void DeleteQuestion_Click(object sender, EventArgs e)
        {
            bool resultApply = false;
            if (listBox1.SelectedIndex != -1)
            {
                string text = "Do you want to delete question row?";
                string caption = "Deleted Question Row";

                MessageBoxButtons button = MessageBoxButtons.OKCancel;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                {
                    // Return Question value
                    string sValue = listBox1.Items[listBox1.SelectedIndex].ToString();
                    // Expects an entry of the form "label: question > table". Example: "Q: What? >
                    // T1" splits on ':' into " What? > T1", then on '>' into " What? " and " T1".
                    // Substring(1) then gives the question "What? " and the table "T1". An entry
                    // with no ':' or '>' throws an out-of-range exception here, outside the try.
                    string[] sValueT = sValue.Split(':');
                    string[] sValueT2 = sValueT[1].Split('>');
                    //--------------------------------------

                    FennoNo.Globals.currentDB = sValueT2[1].Substring(1);   //--------> Tablename 
                    string question = sValueT2[0].Substring(1);               //--------> Question
                    // currentDB is assigned just above, before returnTableAnswerName is called.
                    string tableSearchName = returnTableAnswerName();   // -------> AnswerTopicName <--------

                    // The match is on exact question text, trailing space included, so every row
                    // the user owns with that text is deleted, not only one answer.
                    string sSQL2 = "DELETE FROM " + QuoteTableName(FennoNo.Globals.qDATA + tableSearchName) + " WHERE ((Question=@Question) AND (AnswerOwner=@AnswerOwner));";


                    MySqlConnection conn3 = new MySqlConnection(FennoNo.Globals.ConnectionMySQL);
                    try
                    {
                        conn3.Open();
                        MySqlCommand cmd3 = new MySqlCommand(sSQL2, conn3);
                        cmd3.Parameters.AddWithValue("@Question", question);
                        cmd3.Parameters.AddWithValue("@AnswerOwner", FennoNo.Globals.NameUser);
                        cmd3.ExecuteNonQuery();
                        conn3.Close();
                        conn3.Dispose();

                        // Clears the search box and question list before refreshing, so the
                        // deleted question no longer shows.
                        textBox1.Text = "";
                        listBox1.Items.Clear();
                        DisplayAnswer_Click(sender, e);
                        resultApply = true;
                    }
                    catch (Exception ex)
                    {
                        string text10 = "System Error : " + ex.Message;
                        string caption10 = "Reader Error";

                        MessageBoxButtons button10 = MessageBoxButtons.OK;
                        if (MessageBox.Show(this, text10, caption10, button10, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        {
                            conn3.Close();
                            conn3.Dispose();
                        }
                    }
                    finally
                    {
                        if (resultApply == true)
                        {
                            MessageBox.Show("The rows was delete succesful.", "FennoNo", MessageBoxButtons.OK);
                        }
                    }
                }
            }

        }

        private void closeStripMenuItem_Click(object sender, EventArgs e)
        {
            // The application exits only when the temp-file cleanup reports success. Otherwise the
            // window stays open.
            if (FennoNo.Program.fileTempDelete(sender, e) == true)
            {
                Application.Exit();          // Exit application
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FennoNo.Program.fileTempDelete(sender, e) == true)
            {
                Application.Exit();          // Exit application
            }
        }

        private void editConfigFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu click creates and shows a new non-modal form, so repeated clicks can open
            // several copies.
            FennoNo.FileConfig fcfg = new FennoNo.FileConfig();
            fcfg.Show();
        }

        private void editKeyCripthographyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.KeyCripthography kcp = new FennoNo.KeyCripthography();
            kcp.Show();
        }

        private void editMimeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.FileMime fmime = new FennoNo.FileMime();
            fmime.Show();
        }

        private void editAdminUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Outside demo mode the form opens directly. In demo mode a notice is shown, and the
            // form opens only if that dialog returns something other than OK.
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.UserAdmin formUA = new FennoNo.UserAdmin();
                formUA.Show();
            }
            else
            {
                string text = "In demo mode Admin User Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.UserAdmin formUA = new FennoNo.UserAdmin();
                    formUA.Show();
                }
            }
        }

        private void advertisingCrazyBannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.CrazyBanner crB = new FennoNo.CrazyBanner();
            crB.Show();
        }

        private void advertisingAdvertisingBannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.AdvertisingBanner adB = new FennoNo.AdvertisingBanner();
            adB.Show();
        }

        private void advertisingUrlToIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.UrlToIndex urlIn = new FennoNo.UrlToIndex();
            urlIn.Show();
        }

        /// <summary>
        /// Opens a new banner window on every tick while AdvertisingTimer is true, and does nothing
        /// otherwise.
        /// </summary>
        private void CrazyTimer_Tick(object sender, EventArgs e)
        {
            if (FennoNo.Globals.AdvertisingTimer == true)
            {
                FennoNo.CrazyBanner crb = new FennoNo.CrazyBanner();
                crb.Show();
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String url = "";

            switch (FennoNo.Globals.FennoNoRunOn)
            {
                case "ubuntu":
                    url = "file://" + FennoNo.Globals.FileHelp;
                    break;

                case "windows":
                    url = "file:///" + FennoNo.Globals.FileHelp;
                    break;

                default:
                    url = "file:///" + FennoNo.Globals.FileHelp;
                    break;
            }

            var process = new System.Diagnostics.Process()
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = FennoNo.Program.retFileExe(sender, e, ".html"),  
                    Arguments = url
                }
            };
            process.Start();
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.Donate dnt = new FennoNo.Donate();
            dnt.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.About abt = new FennoNo.About();  
            abt.Show();
        }

        private void telexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FennoNo.TELEX tlx = new FennoNo.TELEX();  
            tlx.Show();
        }

        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.ChangePassword cPass = new FennoNo.ChangePassword();
                cPass.Show();
            }
            else
            {
                string text = "In demo mode Change Password Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.ChangePassword cPass = new FennoNo.ChangePassword();
                    cPass.Show();
                }
            }
        }

        private void changeNickNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.ChangeNickName cNN = new FennoNo.ChangeNickName();
                cNN.Show();
            }
            else
            {
                string text = "In demo mode Change Nick Name Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.ChangeNickName cNN = new FennoNo.ChangeNickName();
                    cNN.Show();
                }
            }
        }

        private void changeMagicWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.ChangeMagicWord cMW = new FennoNo.ChangeMagicWord();
                cMW.Show();
            }
            else
            {
                string text = "In demo mode Change Magic Word Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.ChangeMagicWord cMW = new FennoNo.ChangeMagicWord();
                    cMW.Show();
                }
            }
        }

        private void changeSystemKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.ChangeSystemKey cSK = new FennoNo.ChangeSystemKey();
                cSK.Show();
            }
            else
            {
                string text = "In demo mode Change System Key Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.ChangeSystemKey cSK = new FennoNo.ChangeSystemKey();
                    cSK.Show();
                }
            }
        }

        private void changeAvatarImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FennoNo.Globals.DemoMode)
            {
                FennoNo.ChangeAvatarImage cAI = new FennoNo.ChangeAvatarImage();
                cAI.Show();
            }
            else
            {
                string text = "In demo mode Change Avatar Image Menu is inactiv.";
                string caption = "Message";

                MessageBoxButtons button = MessageBoxButtons.OK;
                if (MessageBox.Show(this, text, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) != DialogResult.OK)
                {
                    FennoNo.ChangeAvatarImage cAI = new FennoNo.ChangeAvatarImage();
                    cAI.Show();
                }
            }
        }

        private void textBoxHTTP_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Plays three roles. While a search runs (the caption reads "STOP SEARCH") it only sets
        /// StopSearchAnswer. If the text starts with '*' it runs the search of button15. Otherwise
        /// it reruns the text-changed search.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (button2.Text == "STOP SEARCH")
            {
                StopSearchAnswer = true;
            }
            else if (textBox1.Text.StartsWith("*"))
            {
                button15_Click(sender, e);
            }
            else
            {
                textBox1_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// When checkBox1 is on, each tick repeats the search as if button2 had been clicked.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                button2_Click(sender, e);
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs the search, then selects the first result if there is one. An empty list is
            // skipped because Items[0] would throw.
            if (checkBox2.Checked == true)
            {
                button2_Click(sender, e);
                if (listBox2.Items.Count > 0)
                {
                    listBox2.SelectedItem = listBox2.Items[0];
                }
            }
        }

        /// <summary>
        /// Starts or stops the auto-search timer. The interval comes from comboBox1 in seconds, for
        /// example "5" gives 5000 ms. Text that is not a number makes Convert.ToInt32 throw, and
        /// "0" gives an interval that Timer rejects.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                // The seconds box is locked while the timer runs, so its value cannot change until
                // auto-search is turned off.
                comboBox1.Enabled = false;
                timer1.Interval = Convert.ToInt32(comboBox1.Text) * 1000;
                timer1.Enabled = true;
                timer1.Start();

                comboBox2.Enabled = true;
                // Only one auto timer runs at a time: turning on checkBox1 unchecks checkBox2 and
                // stops timer2.
                checkBox2.Checked = false;
                timer2.Stop();
                timer2.Enabled = false;
            }
            else
            {
                comboBox1.Enabled = true;
                timer1.Stop();
                timer1.Enabled = false;
            }
        }
    }
}
