// STAND-IN: a small local replacement for the program's outside web service, which cannot be had.
// MailSend delivers each message as a file in the local outbox folder beside the program; the
// advertising banner list is read from config/banner.txt (ads are a plain stand-in).
using System;
using System.IO;

namespace FennoNoWebService
{
    public class AuthSoapHd
    {
        public string strUserName;
        public string strPassword;
    }

    public class RaspunsReturn
    {
        public bool Sent;
        public string Message;
    }

    public class retAdvertisingBanner
    {
        public string[] httpAddress;
        public string[] logoAddress;
    }

    public class FennoNoService
    {
        public AuthSoapHd AuthSoapHdValue;

        public static string PathOutbox = FennoNo.Globals.PathFennoNo + "outbox//";
        public static string FileBanner = FennoNo.Globals.PathFennoNo + "config//banner.txt";

        /// <summary>
        /// Writes the message as one file in the outbox and answers with its name.
        /// </summary>
        public RaspunsReturn MailSend(string to, string subject, string body, string date, string kind)
        {
            RaspunsReturn ret = new RaspunsReturn();
            try
            {
                Directory.CreateDirectory(PathOutbox);
                string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N") + ".eml";
                string from = AuthSoapHdValue != null ? AuthSoapHdValue.strUserName : "";
                File.WriteAllText(PathOutbox + name, "From: " + from + "\nTo: " + to + "\nSubject: " + subject + "\nDate: " + date + "\nKind: " + kind + "\n\n" + body);
                ret.Sent = true;
                ret.Message = "The message was delivered to the outbox as " + name + ".";
            }
            catch (Exception ex)
            {
                ret.Sent = false;
                ret.Message = "The message was not delivered : " + ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Reads up to 36 banner lines, each "link logo"; a logo path is taken from the program's
        /// folder. Missing entries stay null.
        /// </summary>
        public retAdvertisingBanner AdvertisingBannerAddress()
        {
            retAdvertisingBanner ret = new retAdvertisingBanner();
            ret.httpAddress = new string[36];
            ret.logoAddress = new string[36];
            if (File.Exists(FileBanner))
            {
                int i = 0;
                foreach (string line in File.ReadAllLines(FileBanner))
                {
                    string[] parts = line.Trim().Split(' ');
                    if (parts.Length < 2 || i == 36)
                        continue;
                    ret.httpAddress[i] = parts[0];
                    ret.logoAddress[i] = Path.Combine(FennoNo.Globals.ApplicationPath, parts[1]);
                    i++;
                }
            }
            return ret;
        }
    }
}
