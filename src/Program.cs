/*
 * Startup code and shared helpers for a Windows Forms client backed by MySQL and a handful of
 * local text files. Main makes the application folder the working directory and then runs the
 * Login form. The helpers talk to each other mostly through the static Globals class: the file
 * readers copy values from the key, config and mime files into Globals, and the database helpers
 * either return one value from the prefixed users or msgTelex table or write a whole row into
 * Globals fields. Failures are caught, shown in a message box, and turned into false, an empty
 * string or null rather than passed to the caller. LoadSystemFile looks up the row for
 * Globals.NameUser, so that field must already hold the user's name when it runs; ReadAccountUser
 * is one method here that sets it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Drawing;
using System.Data;
using System.Timers;
using MySql.Data.MySqlClient;

namespace FennoNo
{
    static class Program
    {
        /// <summary>
        /// Punctul de intrare principal pentru aplicatie.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This runs before any form is created, so any relative path opened afterwards
            // resolves against the application folder rather than the folder the process was
            // started from.
            Directory.SetCurrentDirectory(Globals.ApplicationPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.Run starts the message loop on this STA thread and returns only when the
            // Login form closes, which ends the program.
            Application.Run(new Login());
        }

        /// <summary>
        /// Extension method on OpenFileDialog; Path.GetExtension keeps the leading dot, so a chosen
        /// file "C:\docs\report.txt" gives ".txt", and a name with no extension gives an empty
        /// string.
        /// </summary>
        public static string GetFileExtension(this OpenFileDialog dialog)
        {
            return Path.GetExtension(dialog.FileName);
        }

        /// <summary>
        /// Extension method that hashes the UTF-8 bytes of the string and returns the 16-byte
        /// digest as 32 lowercase hexadecimal characters, two per byte.
        /// </summary>
        public static string MD5(this string s)
        {
            using (var provider = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder builder = new StringBuilder();

                // Each byte becomes two uppercase hex digits, which are then lowercased, so byte
                // 10 becomes "0A" and then "0a"; the zero padding keeps the output at a fixed 32
                // characters.
                foreach (byte b in provider.ComputeHash(Encoding.UTF8.GetBytes(s)))
                    builder.Append(b.ToString("X2").ToLower());

                return builder.ToString();
            }
        }

        #region External Key System
        /// <summary>
        /// Runs two independent phases and returns true only if both succeed: the first reads the
        /// external key and IV from the system file into Globals, the second reads the current
        /// user's key and IV from the database. A failure in the first phase does not stop the
        /// second from running.
        /// </summary>
        public static bool LoadSystemFile(object sender, System.EventArgs e)
        {
            bool var_ret = false;
            // Set only by the file phase; it stays false when opening or reading the file throws.
            bool f_IsRead = false;
            bool dB_IsRead = false;

            string line = "";

            /*
             External Key Systemn (Pentru informatiile necesare de la un User separatt)
            */
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(Globals.FileSystem);
                // The header is lowercased, so "[External Key]" also matches; ReadLine returns
                // null at end of file, so an empty file throws here and the catch below reports
                // it.
                line = reader.ReadLine().ToLower();
                // Lines are read by position, not searched for: with both headers present the file
                // is header, any line, key header, any line, key value, any line, IV header, any
                // line, IV value.
                if (line == "[external key]")
                {
                    line = Convert.ToString(reader.ReadLine()).ToLower();
                    line = Convert.ToString(reader.ReadLine()).ToLower();
                    // The header is compared after lowercasing, so its case in the file does not
                    // matter.
                    if (line == "[keysystem(32 char)]")
                    {
                        line = Convert.ToString(reader.ReadLine()).ToLower();
                        // The value itself is taken as written, without lowercasing, unlike the
                        // header lines around it.
                        Globals.PrivateKeySystemExternal = Convert.ToString(reader.ReadLine());
                    }
                    // These reads run whether or not the key header matched; when it did not
                    // match, the two key lines were not consumed, so the IV header is looked for
                    // two lines earlier in the file.
                    line = reader.ReadLine().ToLower();
                    line = Convert.ToString(reader.ReadLine()).ToLower();
                    if (line == "[ivsystem(16 char)]")
                    {
                        line = Convert.ToString(reader.ReadLine()).ToLower();
                        Globals.PrivateIVSystemExternal = Convert.ToString(reader.ReadLine());
                    }
                }
                // Reached whenever no exception occurred, including when the first line is not the
                // external key header and nothing was stored, so "read" here means only "no
                // error".
                f_IsRead = true;
            }
            catch (Exception exs)
            {
                // The button pressed is not inspected, so Abort, Retry and Ignore all carry on to
                // the database phase with f_IsRead false.
                MessageBox.Show("Error 3 :  " + exs.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
                f_IsRead = false;
            }
            finally
            {
                // reader is still null when the StreamReader constructor itself threw, for example
                // on a missing file, so the null check avoids a second exception here.
                if (reader != null) reader.Close();
            }

            /*
             External Key Systemn  ( Pentru informatiile necesare de la userul curent )
            */

            string sqlCmd = "SELECT PrivateKeySystem, PrivateIVSystem FROM " + Globals.qSYSTEM + "users WHERE Name = @Name";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sqlCmd, connection);

                // The name is lowercased before matching; ReadAccountUser also stores
                // Globals.NameUser in lowercase.
                command.Parameters.AddWithValue("@Name", Globals.NameUser.ToLower());

                using (MySqlDataReader readerDb = command.ExecuteReader())
                {
                    // Both fields are cleared before reading, so a user with no matching row ends
                    // with empty strings rather than values left over from an earlier call, and
                    // that case still counts as a successful read.
                    Globals.PrivateKeySystemUser = "";
                    Globals.PrivateIVSystemUser = "";
                    if (readerDb.Read())
                    {
                        // The direct string cast throws when the column holds NULL, which sends
                        // control to the catch and makes the database phase fail.
                        Globals.PrivateKeySystemUser = (string)readerDb["PrivateKeySystem"];
                        Globals.PrivateIVSystemUser = (string)readerDb["PrivateIVSystem"];
                    }
                    dB_IsRead = true;
                }
            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString();
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // With an OK button only, clicking it always yields OK; dB_IsRead was already
                // false, as it is set true only after the reader finished.
                if (result == DialogResult.OK)
                {
                    dB_IsRead = false;
                }
            }
            finally
            {
                // The finally block releases the connection on both paths, after success and after
                // the error dialog.
                connection.Close();
                connection.Dispose();
            }

            // Daca IsRead...=True , atunci aplicatia continua.  
            if (f_IsRead == true)
                if (dB_IsRead == true)
                {
                    // The nested ifs act as a logical AND: both the file phase and the database
                    // phase must have completed without exceptions.
                    var_ret = true;
                }
            return var_ret;
        }
        #endregion


        // Aflu informatiile necesare pentru a putea rula FennoNo in Windows/Ubuntu
        #region File Config
        public static bool fileConfigRead(object sender, System.EventArgs e)
        {
            // Stays false when the config file does not exist, so a missing file and a read error
            // look the same to the caller.
            bool var_ret = false;
            Cryptography.CryptographyFunction objCryptoFunction = new Cryptography.CryptographyFunction();

            // Without this check the FileStream constructor would throw outside the try block
            // below.
            if (File.Exists(Globals.FileConfig))
            {
                FileStream file = new FileStream(Globals.FileConfig, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(file);
                string line = null;
                try
                {
                    // Sections may appear in any order and any number of times; each line is
                    // checked against all three headers in turn, and a later section overwrites an
                    // earlier value of the same name.
                    while (reader.EndOfStream != true)
                    {
                        // Lowercasing every line makes the header comparisons case-insensitive and
                        // also stores the values in lowercase.
                        line = reader.ReadLine().ToLower();
                        if (line != "")
                        {
                            //'Executa aplicatia pentru Windows sau Ubuntu
                            if (line == "[fennono run on (windows/ubuntu)]")
                            {
                                // The value is the next line; if that line is blank, the one after
                                // it is used instead, so exactly one blank line may separate a
                                // header from its value. If the file ends right after the header,
                                // ReadLine returns null, ToLower throws, and the method returns
                                // false.
                                line = reader.ReadLine().ToLower();
                                if (line != "")
                                {
                                    // The stored value is lowercase, for example "Windows" in the
                                    // file is kept as "windows".
                                    Globals.FennoNoRunOn = line;
                                }
                                else
                                {
                                    line = reader.ReadLine().ToLower();
                                    Globals.FennoNoRunOn = line;
                                }
                            }
                            //Verifica daca pornim Advertising Banner
                            if (line == "[advertisingbannerload (yes, no, cancel)]")
                            {
                                // Same rule as the previous section: the next line, or the line
                                // after it when the next is blank.
                                line = reader.ReadLine().ToLower();
                                if (line != "")
                                {
                                    Globals.AdvertisingBannerLoad = line;
                                }
                                else
                                {
                                    line = reader.ReadLine().ToLower();
                                    Globals.AdvertisingBannerLoad = line;
                                }
                            }
                            //'Cluster
                            if (line == "[fennono cluster location id]")
                            {
                                // Cluster ids are read without lowercasing, and the list ends at a
                                // line that is exactly "END" in uppercase, or at the end of the
                                // file when that line is missing.
                                line = reader.ReadLine();
                                while (line != null && line != "END")
                                {
                                    if (line != "")
                                    {
                                        // Ids are appended to Globals.AppIDList; nothing in this
                                        // method clears the list first, so each call adds the ids
                                        // it finds to whatever the list already holds.
                                        Globals.AppIDList.Add(line);
                                    }
                                    // When this inner loop stops at "END", the outer loop resumes
                                    // with the next line after it; when it stops at null,
                                    // EndOfStream is true and the outer loop ends.
                                    line = reader.ReadLine();
                                }
                            }
                        } // if line
                    } // while
                    // True means the whole file was read without an exception, not that any of the
                    // three sections was found.
                    var_ret = true;
                }
                catch (Exception ex)
                {
                    // The button pressed is ignored; the method simply returns false.
                    MessageBox.Show("Error 7 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
                    var_ret = false;
                }
                finally
                {
                    // Closing the reader also closes the stream it wraps, so the following
                    // file.Close has nothing left to release.
                    reader.Close();
                    file.Close();
                }
            }// if
            return var_ret;
        }// fileConfigRead
        #endregion

        #region File temp delete
        /// <summary>
        /// For every bracketed section name in the mime file, this deletes the matching temp file
        /// in the FennoNo temp folder.
        /// </summary>
        public static bool fileTempDelete(object sender, System.EventArgs e)
        {
            // Holds the section name once the brackets are removed; it becomes the suffix of the
            // temp file name.
            string extension = "";
            bool var_ret = false;
            // When the mime file is missing, nothing is deleted and the method returns false.
            if (File.Exists(Globals.FileMime))
            {

                FileStream file = new FileStream(Globals.FileMime, FileMode.Open);
                StreamReader reader = new StreamReader(file);
                string line = null;
                try
                {
                    while (reader.EndOfStream != true)
                    {
                        line = reader.ReadLine().ToLower();
                        // Any line containing "[" anywhere is treated as a section name, including
                        // a value line that happens to contain a bracket.
                        if (line.Contains("[") == true)
                        {
                            extension = line;
                            extension = extension.Replace("[", "");
                            extension = extension.Replace("]", "");
                            // A line "[.pdf]" becomes ".pdf" and deletes PathFennoNoTemp +
                            // "temp.pdf"; because the line was lowercased, only the lowercase file
                            // name is targeted. File.Delete does not throw for a file that does
                            // not exist, so absent temp files are skipped silently, but a missing
                            // folder throws and ends the loop through the catch.
                            File.Delete(Globals.PathFennoNoTemp + "temp" + extension);
                        }
                    }
                    // True once every line has been processed, whether or not any temp file was
                    // actually present.
                    var_ret = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error 21 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
                    var_ret = false;
                }
                finally
                {
                    reader.Close();
                    file.Close();
                }
            }// if
            return var_ret;
        }// fileTempDelete            
        #endregion

        #region return File Exe
        /// <summary>
        /// Looks up the section whose name equals sMimeFile, compared without regard to case, and
        /// returns the value line under it, in lowercase. The result is an empty string when the
        /// mime file is missing, when the section is not found, or when reading throws.
        /// </summary>
        public static string retFileExe(object sender, System.EventArgs e, string sMimeFile)
        {
            string fileExe = "";
            if (File.Exists(Globals.FileMime))
            {
                FileStream file = new FileStream(Globals.FileMime, FileMode.Open);
                StreamReader reader = new StreamReader(file);
                string line = null;
                try
                {
                    // The scan does not stop at the first match, so if the same section appears
                    // more than once the value under the last one is returned.
                    while (reader.EndOfStream != true)
                    {
                        line = reader.ReadLine().ToLower();
                        if (line != "")
                            if (line == "[" + sMimeFile.ToLower() + "]")
                            {
                                line = reader.ReadLine().ToLower();
                                // As in the config reader, one blank line between the header and
                                // its value is skipped.
                                if (line != "")
                                {
                                    fileExe = line;
                                }
                                else
                                {
                                    line = reader.ReadLine().ToLower();
                                    fileExe = line;
                                }
                            }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error 7 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
                    fileExe = "";
                }
                finally
                {
                    reader.Close();
                    file.Close();
                }
            }// if
            return fileExe;
        }// retFileExe 
        #endregion

        #region Avatar Show for User 
        /// <summary>
        /// Returns true only when exactly one users row has this Id and its AvatarImage is a
        /// non-empty byte array; the bytes are then left in Globals.ImgAvatarUserBuffer for the
        /// caller to read.
        /// </summary>
        public static bool AvatarUserShow(object sender, System.EventArgs e, string Id)
        {
            bool var_reader = false;
            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                // No explicit Open is needed: the data adapter's Fill opens a closed connection
                // itself and closes it again when done.
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT AvatarImage FROM " + Globals.qSYSTEM + "users WHERE (Id=@Id);", connection);
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.Parameters.AddWithValue("@Id", Id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Zero rows, and also two or more rows with the same Id, both leave the result
                // false.
                if (dt.Rows.Count == 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Populate a dataset with byte arrays
                        if (row["AvatarImage"] != DBNull.Value)
                        {
                            Globals.ImgAvatarUserBuffer = (byte[])row["AvatarImage"];
                            // An empty array is still stored in the global buffer, but the method
                            // then returns false.
                            if (Globals.ImgAvatarUserBuffer.Length != 0)
                            {
                                var_reader = true;
                            }
                        }
                    }
                }
                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                // On any failure the result is false and the error text is shown; the global
                // buffer may or may not have been changed.
                var_reader = false;
                string mess1 = "System Error : " + ex.Message;
                string mess2 = "Reader Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }

            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return var_reader;
        } // Avatar
        #endregion

        #region Avatar View
        /// <summary>
        /// Same pattern as AvatarUserShow, but reads OwnerAvatarImage of the msgTelex row whose
        /// IdTelexMsg matches Id and stores it in Globals.ImgAvatarOwnerBuffer. The result is true
        /// only for exactly one matching row with a non-empty image.
        /// </summary>
        public static bool AvatarView(object sender, System.EventArgs e, string Id)
        {
            bool var_reader = false;
            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT OwnerAvatarImage FROM " + Globals.qSYSTEM + "msgTelex WHERE (IdTelexMsg=@Id);", connection);
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.Parameters.AddWithValue("@Id", Id);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // No row or more than one row gives false and leaves the owner buffer untouched.
                if (dt.Rows.Count == 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Populate a dataset with byte arrays
                        if (row["OwnerAvatarImage"] != DBNull.Value)
                        {
                            // The global buffer is overwritten only when the column is not NULL.
                            Globals.ImgAvatarOwnerBuffer = (byte[])row["OwnerAvatarImage"];
                            if (Globals.ImgAvatarOwnerBuffer.Length != 0)
                            {
                                var_reader = true;
                            }
                        }
                    }
                }
                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                var_reader = false;
                string mess1 = "System Error 1: " + ex.Message;
                string mess2 = "Reader Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }

            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return var_reader;
        }
        #endregion

        #region Converts a byte[] to an Image
        /// <summary>
        /// Turns image bytes, such as those from the avatar queries, into a Bitmap by copying them
        /// into a new MemoryStream and decoding from it. A null blob throws at blob.Length.
        /// </summary>
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            mStream.Write(blob, 0, blob.Length);
            // GDI+ expects the stream behind a Bitmap to stay open for the bitmap's lifetime, so
            // it is left open here; later saves of this bitmap read from it.
            Bitmap bm = new Bitmap(mStream, false);
            return bm;
        }
        #endregion

        #region Converts an Image to byte[](inverse)
        /// <summary>
        /// Saves the bitmap in its RawFormat, the format it was decoded from, so a bitmap made by
        /// ByteToImage from PNG bytes is written back as PNG.
        /// </summary>
        public static byte[] ImageToByteArray(Bitmap imageIn)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                imageIn.Save(ms, imageIn.RawFormat);
                return ms.ToArray();
            }
        }

        #endregion

        #region Return Id User
        /// <summary>
        /// Returns the Id of the users row whose Name matches user, converted to a string.
        /// ExecuteScalar gives null when no row matches, and Convert.ToString turns that into an
        /// empty string, which is also the result after an error.
        /// </summary>
        public static string ReturnIdUser(object sender, System.EventArgs e, string user)
        {
            string IdUser = "";
            String SqlCmd;

            SqlCmd = "SELECT Id FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);
            try
            {
                connection.Open();

                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                // The user name is lowercased before matching, as in the other name lookups in
                // this class.
                command.Parameters.AddWithValue("@Name", user.ToLower());
                IdUser = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                // The error text shown to the user includes the full exception and the SQL text.
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return IdUser;
        }// Return Id User            
        #endregion

        #region Return User Name with MagicWord
        /// <summary>
        /// Returns the Name of the user whose Email and MagicWord both match, or an empty string
        /// when no row matches or the query fails.
        /// </summary>
        public static string ReturnUserNameWithMagicWord(object sender, System.EventArgs e, string email, string MagicWord)
        {
            string pTemp = "";

            String SqlCmd = "SELECT Name FROM " + Globals.qSYSTEM + "users" + " WHERE ((Email=@Email) AND (MagicWord=@MagicWord));";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                // Only the email is lowercased; MagicWord is passed exactly as given.
                command.Parameters.AddWithValue("@Email", email.ToLower());
                command.Parameters.AddWithValue("@MagicWord", MagicWord);
                // When several rows match, ExecuteScalar returns the Name from the first row only.
                pTemp = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pTemp;
        }// Return User Name with MagicWord            
        #endregion

        #region Return User Name
        /// <summary>
        /// Returns the Name stored for the given email, or an empty string when no row matches or
        /// the query fails.
        /// </summary>
        public static string ReturnUserName(object sender, System.EventArgs e, string email)
        {
            string NameUser = "";

            String SqlCmd = "SELECT Name FROM " + Globals.qSYSTEM + "users" + " WHERE Email=@Email;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                // The email is lowercased before matching.
                command.Parameters.AddWithValue("@Email", email.ToLower());
                NameUser = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return NameUser;
        }// Return User Name            
        #endregion

        // Returneaza NickName User dupa id user
        #region Return User NickName
        public static string ReturnUserNickName(object sender, System.EventArgs e, string user)
        {
            // Holds the NickName of the users row whose Name equals the lowercased user argument;
            // it stays empty when there is no such row or the query fails.
            string pNickName = "";

            String SqlCmd = "SELECT NickName FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                command.Parameters.AddWithValue("@Name", user.ToLower());
                pNickName = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pNickName;
        }// Return User NickName            
        #endregion

        #region Return User Email
        /// <summary>
        /// Returns the Email stored for the named user, or an empty string when no row matches or
        /// the query fails.
        /// </summary>
        public static string ReturnUserEmail(object sender, System.EventArgs e, string user)
        {
            string pEmail = "";

            String SqlCmd = "SELECT Email FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                command.Parameters.AddWithValue("@Name", user.ToLower());
                pEmail = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pEmail;
        }// Return User Email
        #endregion

        #region Return User MagicWord with email
        /// <summary>
        /// Returns the MagicWord of the row matching both the name and the email; the result
        /// variable is named pEmail but holds the MagicWord.
        /// </summary>
        public static string ReturnUserMagicWordWithEmail(object sender, System.EventArgs e, string user, string email)
        {
            string pEmail = "";

            String SqlCmd = "SELECT MagicWord FROM " + Globals.qSYSTEM + "users" + " WHERE ((Name=@Name) AND (Email=@Email));";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                command.Parameters.AddWithValue("@Name", user.ToLower());
                // The name is lowercased, while the email is matched exactly as it was passed in.
                command.Parameters.AddWithValue("@Email", email);
                pEmail = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pEmail;
        }// Return User MagicWord with email
        #endregion

        #region Return User MagicWord
        /// <summary>
        /// Returns the MagicWord stored for the named user, or an empty string when no row matches
        /// or the query fails.
        /// </summary>
        public static string ReturnUserMagicWord(object sender, System.EventArgs e, string user)
        {
            string pMagicWord = "";
            String SqlCmd;

            SqlCmd = "SELECT MagicWord FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                command.Parameters.AddWithValue("@Name", user.ToLower());
                pMagicWord = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pMagicWord;
        }// Return User MagicWord            
        #endregion

        #region Return User Comment
        /// <summary>
        /// Returns the Comment stored for the named user, or an empty string when the row is
        /// missing, the column is NULL, or the query fails.
        /// </summary>
        public static string ReturnUserComment(object sender, System.EventArgs e, string user)
        {
            string pComment = "";
            String SqlCmd;

            SqlCmd = "SELECT Comment FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(SqlCmd, connection);
                command.Parameters.AddWithValue("@Name", user.ToLower());
                // Convert.ToString turns both a missing row and a NULL column into an empty
                // string, so the caller cannot tell the two cases apart.
                pComment = Convert.ToString(command.ExecuteScalar());

                connection.Close();
                connection.Dispose();

            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            return pComment;
        }// Return User Comment            
        #endregion

        #region Return User Avatar
        /// <summary>
        /// Returns the avatar bytes of the named user without touching Globals. The result is null
        /// when there is no row, more than one row, a NULL column, or an error.
        /// </summary>
        public static byte[] ReturnUserAvatar(object sender, System.EventArgs e, string user)
        {
            byte[] pAvatar = null;
            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                // Fill opens and closes the connection itself, so no explicit Open call appears
                // here.
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT AvatarImage FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;", connection);
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.Parameters.AddWithValue("@Name", user.ToLower());
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count == 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Populate a dataset with byte arrays
                        if (row["AvatarImage"] != DBNull.Value)
                        {
                            // An empty array stored in the column is returned as an empty array,
                            // not as null.
                            pAvatar = (byte[])row["AvatarImage"];
                        }
                    }
                }
                connection.Close();
                connection.Dispose();
            }
            catch (Exception ex)
            {
                string mess1 = "System Error : " + ex.Message;
                string mess2 = "Reader Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return pAvatar;
        }
        #endregion

        #region Read Account User
        /// <summary>
        /// Loads the named user's row into the Globals user fields and then sets the demo and admin
        /// flags from the stored name. It returns true whenever the query ran without an exception,
        /// even when no row matched.
        /// </summary>
        public static bool ReadAccountUser(object sender, System.EventArgs e, string user)
        {
            bool var_reader = false;
            string SqlCmd;

            SqlCmd = "SELECT Id,Name,NickName,Email,Comment FROM " + Globals.qSYSTEM + "users" + " WHERE Name=@Name;";

            // Creăm conexinea către serverul MySQL. 
            MySqlConnection connection = new MySqlConnection(Globals.ConnectionMySQL);

            try
            {
                MySqlCommand cmd;
                connection.Open();
                cmd = new MySqlCommand(SqlCmd, connection);
                // The name is lowercased before the query, so "Admin" and "admin" look up the same
                // row.
                cmd.Parameters.AddWithValue("@Name", user.ToLower());

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // If several rows match, each one overwrites the fields in turn and the last
                    // row wins; if none match, the Globals fields keep their previous values.
                    while (reader.Read())
                    {
                        // Id
                        Globals.IdUser = Convert.ToString(reader["Id"]);
                        // Name
                        Globals.NameUser = Convert.ToString(reader["Name"]).ToLower();
                        /// NickName
                        Globals.NickNameUser = Convert.ToString(reader["NickName"]);
                        // Email
                        Globals.EmailUser = Convert.ToString(reader["Email"]);
                        // Comment  
                        Globals.CommentUser = Convert.ToString(reader["Comment"]);
                        // Pumps pending window messages on each row so the UI keeps responding
                        // during the read.
                        Application.DoEvents();
                    }

                    #region Load Demo & Admin Mode
                    // These checks run even when no row was read, so the flags then follow
                    // whatever NameUser already held; because the name is stored lowercased, a
                    // stored "Demo" still turns on demo mode.
                    if (Globals.NameUser == "demo")
                    {
                        Globals.DemoMode = true;
                    }
                    else
                    {
                        Globals.DemoMode = false;
                    }
                    if (Globals.NameUser == "admin")
                    {
                        Globals.AdminMode = true;
                    }
                    else
                    {
                        Globals.AdminMode = false;
                    }
                    #endregion

                    // Set after the flags, so it reports only that the reader finished, not that a
                    // matching user exists.
                    var_reader = true;
                    connection.Close();
                    connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                var_reader = false;
                string mess1 = "System Error : " + ex.ToString() + "   " + SqlCmd;
                string mess2 = "Connection Error : No Server Name Specified.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result; 
                
                result = MessageBox.Show(mess1, mess2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (result == DialogResult.OK)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return var_reader;
        }// Read Account User
        #endregion

        #region Write LINK

        /// <summary>
        /// Replaces Globals.FileLink with a small HTML page whose meta refresh redirects straight
        /// to Link, with Title written as text on the line below. For Link "page.html" and Title
        /// "Home" the file holds the meta tag with content "0; URL='page.html'", then a newline,
        /// then "Home".
        /// </summary>
        public static bool WriteLINK(object sender, System.EventArgs e, string Title, string Link)
        {
            bool var_ret = false;
            // Delete file link if exists
            if (File.Exists(Globals.FileLink))
            {
                File.Delete(Globals.FileLink);
            }
            // The writer is created before the try, so an exception from opening the file leaves
            // this method instead of reaching the catch below.
            StreamWriter writer = new StreamWriter(Globals.FileLink);
            try
            {
                // The zero in content means the browser follows the redirect immediately after
                // loading the page.
                string str = "<meta http-equiv = \"refresh\" content = \"0; URL='" + Link + "'\" /> \n" + Title;
                writer.Write(str);
                MessageBox.Show("The 'LINK.html' file was write succesful.", "FennoNo", MessageBoxButtons.OK);
                // The writer is closed here and again in the finally block; closing an already
                // closed StreamWriter does nothing.
                writer.Close();
                writer.Dispose();
                // Set only after the write and the confirmation message; an exception before this
                // leaves the result false.
                var_ret = true;
            }
            catch (Exception ex)
            {
                // After an error the result stays false; the button chosen does not change what
                // happens next.
                MessageBox.Show("Error 5 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
            }
            finally
            {
                writer.Close();
                writer.Dispose();
            }
            return var_ret;
        }// write Link
        #endregion

        #region Write Desktop Icon FennoNo Ubuntu
        /// <summary>
        /// Writes a Linux desktop entry that runs FennoNo.exe under mono from the application folder.
        /// </summary>
        public static bool WriteDesktopIconFennoNoUbuntu(string FileDesktopIcon)
        {
            // Becomes true only when every line has been written and the writer closed without an
            // exception.
            bool var_ret = false;
            
            // FileMode.Create makes a new file or truncates an existing one, so running this again
            // replaces the previous entry instead of appending to it.
            FileStream file = new FileStream(FileDesktopIcon, FileMode.Create);
            StreamWriter writer = new StreamWriter(file);
            try
            {
                // Each line is a key=value entry of the desktop entry format; keys with a [ro]
                // suffix are the localized variants of the same key without a suffix.
                writer.WriteLine("[Desktop Entry]");
                writer.WriteLine("Version=1.0");
                writer.WriteLine("Name=FennoNo ~ Personal Home Cluster");
                writer.WriteLine("Name[ro]=FennoNo ~ Clusterul Personal de Acasă");
                writer.WriteLine("Comment=Personal Cluster of Answer & Question, Library of Files and Documents, Telex, All encrypted with a personal key .");
                writer.WriteLine("Comment[ro]=Cluster Personal de Răspunsuri și Întrebari, Librărie de Fișiere și Documente, Telex, Toate criptate cu cheie personală.");
                writer.WriteLine("GenericName=Personal Home Cluster");
                writer.WriteLine("GenericName[ro]=Clusterul Personal de Acasă ");
                writer.WriteLine("Keywords=Home,Personal,Cluster,Server,Answer,Question,Files,Documents,Telex,Encrypted");
                // Exec names the executable without a folder; it depends on the Path entry written
                // below.
                writer.WriteLine("Exec=mono FennoNo.exe");
                writer.WriteLine("Terminal=false");
                writer.WriteLine("Type=Application");
                // The icon path is absolute, built from the application folder, so it keeps
                // working no matter where the desktop file itself is stored.
                writer.WriteLine("Icon=" + Globals.ApplicationPath + "/fennono.ico");
                writer.WriteLine("MimeType=application/x-ms-dos-executable;");
                writer.WriteLine("Categories=Home,Personal,Cluster,Server,Answer,Question,Library,Files,Documents,Telex,Encrypted;");
                writer.WriteLine("StartupNotify=false");
                // Path sets the working directory, so the relative "FennoNo.exe" in Exec resolves
                // inside the application folder.
                writer.WriteLine("Path=" + Globals.ApplicationPath);


                // Closing the writer here flushes the text into the file before success is
                // reported.
                writer.Close();
                writer.Dispose();
                var_ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error 109 :  " + ex.Message, "FennoNo", MessageBoxButtons.AbortRetryIgnore);
            }
            finally
            {
                writer.Close();
                writer.Dispose();
                // The FileStream is disposed in the finally block on both paths, even though
                // closing the writer also closes it.
                file.Close();
                file.Dispose();
            }
            return var_ret;
        }// Write Desktop Icon
        #endregion

        // Genereaza cod unic 
        #region Key
        public static string GenerateKey()
        {
            // Grows by one character per loop pass until it reaches 8 characters.
            string pString = "";
            int q = 0;
            // Only slots 0 to 35 are filled below; the digits sit at slots 26 to 35.
            string[] tp = new string[63];

            // A cryptographic random generator is used instead of System.Random, and the loop
            // reaches into the table through NextRandomInt.
            RandomNumberGenerator iRnd = RandomNumberGenerator.Create();

            tp[0] = "A";
            tp[1] = "B";
            tp[2] = "C";
            tp[3] = "D";
            tp[4] = "E";
            tp[5] = "F";
            tp[6] = "G";
            tp[7] = "H";
            tp[8] = "J";
            tp[9] = "I";
            tp[10] = "K";
            tp[11] = "L";
            tp[12] = "M";
            tp[13] = "N";
            tp[14] = "O";
            tp[15] = "P";
            tp[16] = "Q";
            tp[17] = "R";
            tp[18] = "S";
            tp[19] = "T";
            tp[20] = "U";
            tp[21] = "X";
            tp[22] = "Y";
            tp[23] = "Z";
            tp[24] = "W";
            tp[25] = "V";
            tp[26] = "0";
            tp[27] = "1";
            tp[28] = "2";
            tp[29] = "3";
            tp[30] = "4";
            tp[31] = "5";
            tp[32] = "6";
            tp[33] = "7";
            tp[34] = "8";
            tp[35] = "9";

            // The using block disposes the generator once all 8 characters have been picked.
            using (iRnd)
            {
                for (int i = 1; i <= 8; i++)
                {
                    // NextRandomInt excludes its upper bound, so the index drawn lies from 0 up to
                    // but not including 35.
                    q = NextRandomInt(iRnd, 0, 35);
                    pString = pString + tp[q];
                }
            }
            return pString;
        } // Genereaza un string a 8 caractere

        /// <summary>
        /// Builds an 8-character string of lowercase letters from a cryptographic generator, one
        /// character per pass of the loop.
        /// </summary>
        public static string GenerateString()
        {
            int i = 0;
            string sTemp;

            // sTemp starts as null; string concatenation treats null as empty, so the first pass
            // gives a one-character string.
            sTemp = null;
            using (RandomNumberGenerator rValue = RandomNumberGenerator.Create())
            {
                // The bounds 0 and 7 are both inclusive, which gives 8 passes and 8 characters.
                for (i = 0; i <= 7; i++)
                {

                    // The code points run from 97 to 122, which is 'a' through 'z'; the upper
                    // bound is exclusive.
                    char c = (char)NextRandomInt(rValue, 97, 123);
                    sTemp = sTemp + c;
                }
            }
            return sTemp;

        }// GenerateString 

        // Returneaza un numar in intervalul [minValue, maxValue)
        private static int NextRandomInt(RandomNumberGenerator rng, int minValue, int maxValue)
        {
            // Precondition: maxValue must be greater than minValue. Equal bounds give a range of
            // 0, and the modulo below then throws DivideByZeroException.
            uint range = (uint)(maxValue - minValue);
            // limit is the largest multiple of range that fits in a uint. For range 35:
            // uint.MaxValue is 4294967295, 4294967295 % 35 is 10, so limit is 4294967285, which is
            // exactly 35 times 122713351.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                // Four random bytes make one uniformly distributed 32-bit value.
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // The remainder is shifted up by minValue; for GenerateString, range 26 and minValue
            // 97 map remainder 0 to 97 and remainder 25 to 122.
            return (int)(minValue + value % range);
        }
        #endregion
        // End Code
    }
}
