using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cryptography
{
    /// <summary>
    /// AES (CBC, PKCS7) over strings: the 32-character keys and 16-character IVs of Globals are
    /// used as their 32 and 16 bytes.
    /// </summary>
    public class CryptographyFunction
    {
        public byte[] encryptStringToBytes_AES(string plainText, byte[] Key, byte[] IV)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt, new UTF8Encoding(false)))
                    {
                        swEncrypt.Write(plainText);
                    }
                    return msEncrypt.ToArray();
                }
            }
        }

        public string decryptStringFromBytes_AES(byte[] cipherText, byte[] Key, byte[] IV)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt, Encoding.UTF8))
                {
                    return srDecrypt.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// The key or IV text as bytes, one per character.
        /// </summary>
        public byte[] StrToByteArray(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// A file's bytes as text for encryption; StrByte turns the text back.
        /// </summary>
        public string ByteStr(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        public byte[] StrByte(string str)
        {
            return Convert.FromBase64String(str);
        }
    }
}
