/*
 * Holds the application's process-wide settings as static fields of Globals and defines the types
 * that describe one database cluster entry. Globals builds its file paths and the database name
 * from other fields the first time the class is touched. C# runs static initializers in textual
 * order, so a field may only read fields declared above it. dbClusterConf carries a cluster's
 * count, index, title and encrypted user and password. XmldbClusterConf mirrors it for
 * XmlSerializer, and XmldbListClustersConf wraps an array of those. dbClusterConnectionConf
 * converts between plain text and those encrypted byte arrays through a CryptographyFunction
 * instance that uses its own fixed key and IV.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime;
using System.Text;
using System.Xml.Serialization;

namespace FennoNo
{
	/// <summary>
	/// Every member is a mutable public static field with one copy shared by all code in the
	/// assembly, so a value set in one place is what every later reader sees.
	/// </summary>
	internal static class Globals
    {
        public static string ApplicationID = "FennoNo230118H135900";

        public static string ApplicationFennoNoCurrentVersion = "FennoNo 23.1.18.1";
        public static string ApplicationCurrentVersion = "23.1.18";
        public static string ApplicationFennoNoNewVersion = "";

        /// <summary>
        /// Starts empty; nothing here fills it.
        /// </summary>
        public static List<string> AppIDList = new List<string>();

        public static bool DemoMode = false;
        public static bool AdminMode = false;
        public static bool WriteConnectionDta = false;
        public static bool AdvertisingTimer = true;

        public static string FennoNoRunOn = "windows";
        public static string ConnectionMySQL = "Server=localhost;Port=3306;Uid=remoteXXX;Pwd=YYY*+*;Database=ZZZ;Pooling=true;sqlservermode=true;SslMode=Required;Connection Timeout = 10;";
        /// <summary>
        /// Splitting on '=' gives fragments where each element after the first holds one value
        /// followed by the next key, e.g. element 1 is "localhost;Port". Element 5 is the Database
        /// value joined to ";Pooling", so this depends on Database being the fifth key and on no
        /// earlier value containing '='.
        /// </summary>
        public static string[] connFennoNo = ConnectionMySQL.Split('=');
        /// <summary>
        /// Splitting that fragment on ';' and taking element 0 drops the trailing key name and
        /// leaves only the database name. These steps run once, so a later change to
        /// ConnectionMySQL does not update dbName.
        /// </summary>
        public static string[] dbNameSetting = connFennoNo[5].Split(';');
        public static string dbName = dbNameSetting[0];

        public static string CurrentClusterId = "";
        public static string CurrentClusterName = "";
        public static string CurrentClusterInfo = "";
        /// <summary>
        /// Unlike the three fields above, this one starts non-empty, holding the text
        /// "CurrentClusterId".
        /// </summary>
        public static string SearchInCluster = "CurrentClusterId";

        /// <summary>
        /// GetDirectoryName returns the folder of the running executable. The ?? guard turns a null
        /// result into an empty string, so the paths below become short relative strings instead of
        /// throwing.
        /// </summary>
        public static string ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath) ?? "";

        /// <summary>
        /// Every path below is built by plain string concatenation on this base, so all of them
        /// point inside the executable's folder. Windows treats the doubled slashes as single
        /// separators.
        /// </summary>
        public static string PathFennoNo = ApplicationPath + @"//";
        public static string PathFennoNoLink = PathFennoNo + @"link//";
        public static string PathFennoNoDownload = PathFennoNo + @"download//";
        public static string PathFennoNoTemp = PathFennoNo + @"temp//";

        public static string NameTableAnswer = "";
        public static string PathNameTableAnswer = "";

        /// <summary>
        /// Backslashes follow the forward-slash base here, so the path mixes separators, which
        /// Windows path APIs also accept.
        /// </summary>
        public static string PathDB = PathFennoNo + "\\DB\\";
        public static string listTableExist = "";
        public static string listTable = "";

        public static string currentDB = "";

        /// <summary>
        /// These fields only name the files under the link and config subfolders; nothing here
        /// creates or reads them.
        /// </summary>
        public static string FileLink = PathFennoNoLink + "LINK.html";
        public static string FileSystem = PathFennoNo + @"config//system.txt";
        public static string FileConfig = PathFennoNo + @"config//config.txt";
        public static string FileDBConnection = PathFennoNo + @"config//dbconnection.xml";
        public static string FileMime = PathFennoNo + @"config//mime.txt";
        public static string FileExclude = PathFennoNo + @"config//exclude.txt";
        public static string FileSearch = PathFennoNo + @"config//search.txt";
        public static string FileKeySent = PathFennoNo + @"config//keysent.txt";
        public static string FileKeyReceived = PathFennoNo + @"config//keyreceived.txt";
        public static string FilePublicStructure = PathFennoNo + @"config//publicstructure.txt";
        public static string FileBlankFennoNoStructure = PathFennoNo + @"config//blankFennoNo.txt";
        public static string FileBlankClusterInstallStructure = PathFennoNo + @"config//blankClusterInstall.txt";
        public static string FileConnection = PathFennoNo + @"config//connection.dta";

        public static string FileHelp = PathFennoNo + @"Help.html";



        /*Credential Connection - User*/
        public static string IdUser = "";
        public static string NameUser = "";
        public static string NickNameUser = "";
        public static string EmailUser = "";
        public static string CommentUser = "";

        /*Credential Connection - Encrypt & Decrypt*/
        public static string MagicWord = "";
        public static string InternalKey = "YES";
        public static int AnswerEncrypted = 0;

        public static string CurrentKeySystem = "";
        public static string CurrentIVSystem = "";
        public static string PrivateKeySystemUser = "";
        public static string PrivateIVSystemUser = "";
        public static string PrivateKeySystemInternal = "SYSTEM_KEY_PLACEHOLDER_32_CHARS_";
        public static string PrivateIVSystemInternal = "SYSTEM_IV_16CHAR";
        public static string PrivateKeySystemExternal = "";
        public static string PrivateIVSystemExternal = "";

        public static string PrivateKeyConnection = "CONNECTION_KEY_PLACEHOLDER_32CH_";
        public static string PrivateIVConnection = "CONNECTION_IV_16";

        /*Credential Connection - Prefix name table*/
        public static string qSYSTEM = "qSYSTEM_";
        /// <summary>
        /// Together with qSYSTEM, a prefix placed in front of table names to tell system tables
        /// from data tables.
        /// </summary>
        public static string qDATA = "qDATA_";

        /*Credential Connection - Message - User*/
        public static string NameGroup = "";
        public static string IdGroup = "";
        public static string NameItem = "";
        public static string IdItem = "";
        public static string NameField = "";
        public static string IdField = "";


        public static string pathFileDB = "";
        public static string fileDB = "";

        public static string AdvertisingBannerLoad = "";
        /// <summary>
        /// Both advertising intervals are in milliseconds: 600000 ms is 10 minutes and 60000 ms is
        /// 1 minute, as the trailing comments state.
        /// </summary>
        public static int CrazyTime = 600000; /*10 min advertising banner*/
        public static int QTime = 60000; /*1 min advertising banner*/

        public static int timerStart = 15000;
        public static int timerRefresh = 300000;
        public static int timerDeleteMSG = 60000;
        public static bool getPublicAnswerSTOP = false;
        public static bool getPublicAnswerSTART = false;
        public static bool getPublicAnswerAUTO = false;

        public static string NameGroupMsg = "";
        public static string IdGroupMsg = "";
        public static string IdOwnerMsg = "";
        public static string NameContactMsg = "";
        public static string OwnerNameMsg = "";
        public static string OwnerNickNameMsg = "";
        public static string OwnerEmailMsg = "";
        public static string NameFolderMsg = "";

        public static int FileEncryptedMsg = 0;
        public static string PrivateKeyMsgEncrypt = "CONNECTION_KEY_PLACEHOLDER_32CH_";
        public static string PrivateIVMsgEncrypt = "CONNECTION_IV_16";
        public static string PrivateKeyMsgDecrypt = "CONNECTION_KEY_PLACEHOLDER_32CH_";
        public static string PrivateIVMsgDecrypt = "CONNECTION_IV_16";
        public static byte[] ImgAvatarOwnerBuffer = null;
        public static byte[] ImgAvatarUserBuffer = null;
        /// <summary>
        /// This is evaluated during type initialization, so the avatar resource is converted once,
        /// on first access to Globals. If the call throws, every later access to Globals fails with
        /// TypeInitializationException.
        /// </summary>
        public static byte[] ImgAvatarBuffer = Program.ImageToByteArray(Properties.Resources.avatar002);

        public static string IdMemberMsg = "";
        public static string OwnerNameMemberMsg = "";
        public static string OwnerNickNameMemberMsg = "";
        public static string OwnerEmailMemberMsg = "";
        public static int OwnerRestrictedMemberMsg = 0;

        public static string mailAdminCluster = "";
        public static string SMTP = ""; /*definition of the SMTP server*/
        public static string PORT = ""; /*SMTP port no*/
        public static string SentSsl = ""; /*Use SSL*/
        public static string DefaultCredential = ""; /*Use Default Credentials*/
        public static string smtpCredentialUserName = ""; /*Username of SMTP Sever*/
        public static string smtpCredentialPassword = ""; /*Password of SMTP Sever*/
        public static string mailTo = ""; /*To Whom e-mail should be send*/
        public static string mailFrom = ""; /*From whom e-mail is sent and display in To Address*/
        public static string mailCC1 = ""; /*alternate E-mail id1 if any*/
        public static string mailCC2 = ""; /*alternate E-mail id2 if any*/

        /// <summary>
        /// (char)10 is a line feed, so the message shows on two lines.
        /// </summary>
        public static string GeneralErrMsg = "Network connection error." + (char)10 + "Please try again.";


        public static string frmMessage = "";
        public static string frmCaption = "";

    }


    //DB Connection FileDBConnection
    public class dbClusterConf
    { 
        /// <summary>
        /// Plain holder for one cluster entry. Count, index and title stay as text, while dbUser
        /// and dbPassword hold AES ciphertext as filled in by dbClusterConnectionConf.
        /// </summary>
        public string clusterCount;

        public string clusterIndex;

        public string clusterTitle;

        public byte[] dbUser;

        public byte[] dbPassword;
    }

    public class XmldbListClustersConf
    {
        /// <summary>
        /// XmlArray makes the serializer write the array as one Items element with one child per
        /// entry.
        /// </summary>
        [XmlArray("Items")]
        public XmldbClusterConf[] XmldbClusterConfItem;
    }

    /// <summary>
    /// Same fields as dbClusterConf, but each element gets its own XML namespace, so a file read
    /// back must use these exact namespaces. XmlSerializer writes the byte arrays as base64 text.
    /// </summary>
    [XmlType(Namespace = "XmldbClusterConf")] 
    public class XmldbClusterConf
    {
        [XmlElement(Namespace = "xmlCount")] 
        public string clusterCount;

        [XmlElement(Namespace = "xmlIndex")] 
        public string clusterIndex;

        [XmlElement(Namespace = "xmlTitle")]
        public string clusterTitle;

        [XmlElement(Namespace = "xmlUser")]
        public byte[] dbUser;

        [XmlElement(Namespace = "xmlPassword")]
        public byte[] dbPassword;
    }
    //END DB Connection FileDBConnection


    public class dbClusterConnectionConf
    {
        /// <summary>
        /// The key and IV are fixed per class, so any instance can decrypt what another instance
        /// wrote.
        /// </summary>
        private string IVKey = "CLUSTER_IV_16CHR";
        private string CryptedKey = "CLUSTER_KEY_PLACEHOLDER_32CHARS_";

        /// <summary>
        /// dbCCC is the record both methods fill. It keeps the encrypted bytes, while the private
        /// fields behind the properties keep the text form.
        /// </summary>
        public dbClusterConf dbCCC = new dbClusterConf();

        private string clusterIndex;
        private string clusterTitle;
        private string clusterUser;
        private string clusterPassword;

        /// <summary>
        /// The same helper and the same StrToByteArray conversion of key and IV serve both
        /// directions. If either side changed its conversion, readConf could no longer decrypt what
        /// writeConf produced.
        /// </summary>
        Cryptography.CryptographyFunction crypt = new Cryptography.CryptographyFunction();

        /// <summary>
        /// Summary text set only by writeConf; readConf leaves it as it was.
        /// </summary>
        public string clusterWriteLine;

        public string clusterINDEX
        {
            get { return this.clusterIndex; }
            set { this.clusterIndex = value; }
        }

        public string clusterTITLE
        {
            get { return this.clusterTitle; }
            set { this.clusterTitle = value; }
        }

        public string clusterUSER
        {
            get { return this.clusterUser; }
            set { this.clusterUser = value; }
        }

        public string clusterPASSWORD
        {
            get { return this.clusterPassword; }
            set { this.clusterPassword = value; }
        }


        /// <summary>
        /// Fills dbCCC from plain text, encrypting user and password, and returns the summary line.
        /// If any argument is null, it changes no state and returns an error message.
        /// </summary>
        public string writeConf(string count, string index, string title, string user, string password)
        {
            if (index != null && title != null && count != null && user != null && password != null)
            {
                dbCCC.clusterCount = count;
                dbCCC.clusterIndex = index;
                dbCCC.clusterTitle = title;

                // StrToByteArray turns the key and IV strings into the byte arrays the AES helper
                // takes.
                dbCCC.dbUser = crypt.encryptStringToBytes_AES(user, crypt.StrToByteArray(CryptedKey), crypt.StrToByteArray(IVKey));

                // clusterUser becomes the encrypted bytes decoded as UTF-8, not the user name
                // passed in. After writeConf, the USER and PASSWORD properties hold this decoded
                // form rather than the original input.
                clusterUser = System.Text.Encoding.UTF8.GetString(dbCCC.dbUser);

                dbCCC.dbPassword = crypt.encryptStringToBytes_AES(password, crypt.StrToByteArray(CryptedKey), crypt.StrToByteArray(IVKey));

                clusterPassword = System.Text.Encoding.UTF8.GetString(dbCCC.dbPassword);

                // Only index, title and the two byte arrays go into the line, with count left out.
                // A byte array formats as its type name, not its contents.
                clusterWriteLine = string.Format("{0} > {1} > {2} > {3}", dbCCC.clusterIndex, dbCCC.clusterTitle, dbCCC.dbUser, dbCCC.dbPassword);

                clusterINDEX = index;
                clusterTITLE = title;
                clusterUSER = clusterUser;
                clusterPASSWORD = clusterPassword;

                return clusterWriteLine;
            }
            else
            {
                return "Error Write File 'dbConnection.xml', Input Value Is Null";
            }


        }


        /// <summary>
        /// Reverse of writeConf: it decrypts the stored ciphertext with the same key and IV, keeps
        /// the bytes in dbCCC and puts the plain text in the properties. It returns "Ok", or
        /// "Error" without touching state if any argument is null.
        /// </summary>
        public string readConf(string count, string index, string title, byte[] user, byte[] password)
        {
            if (index != null && title != null && count != null && user != null && password != null)
            {
                dbCCC.clusterCount = count;
                dbCCC.clusterIndex = index;
                dbCCC.clusterTitle = title;

                // Decryption runs after count, index and title are already stored. If it throws on
                // bad ciphertext, dbCCC keeps the new count, index and title but the previous user
                // and password.
                string dec1 = crypt.decryptStringFromBytes_AES(user, crypt.StrToByteArray(CryptedKey), crypt.StrToByteArray(IVKey));
                dbCCC.dbUser = user;
                clusterUser = dec1;

                string dec2 = crypt.decryptStringFromBytes_AES(password, crypt.StrToByteArray(CryptedKey), crypt.StrToByteArray(IVKey));
                dbCCC.dbPassword = password;
                clusterPassword = dec2;

                clusterINDEX = index;
                clusterTITLE = title;
                clusterUSER = clusterUser;
                clusterPASSWORD = clusterPassword;

                // No summary line is built on this path, so clusterWriteLine still reflects the
                // last writeConf call, if there was one.
                return "Ok";
            }
            else
            {
                return "Error";
            }
        }

    }
}
