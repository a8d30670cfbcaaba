/*
 * Holds the main form's shared web-service result objects, an empty closing handler, a record for
 * a cluster connection and a random key generator. GenerateKey builds its string one character at
 * a time, each picked by NextIndex from a 62-entry alphabet using one shared cryptographic random
 * source, so every position is uniform and independent of the others.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Policy;

namespace FennoNo
{
    public partial class Main : Form
    {
        /// <summary>
        /// Static, so a single instance is shared by every Main form and by any code that reads it.
        /// </summary>
        public static FennoNoWebService.retAdvertisingBanner retBannerAddress = new FennoNoWebService.retAdvertisingBanner();
        public static FennoNoWebService.RaspunsReturn RspReturn = new FennoNoWebService.RaspunsReturn();

        /// <summary>
        /// The body does nothing, so closing is never cancelled or delayed here.
        /// </summary>
        void HandleFormClosingEventHandler(object sender, FormClosingEventArgs e)
        {
            //evenmentul declansat atunci cand se inchide fereastra principala
        }
    }

    /// <summary>
    /// Plain data holder with no logic; its three string fields start as null until set.
    /// </summary>
    class connectionClusterId
    {
        public string Id;
        public string db;
        public string conMySQL;
    }

    class FennoNoFunction
    {
        /// <summary>
        /// Created once and reused by every NextIndex call.
        /// </summary>
        private static readonly RandomNumberGenerator rng = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns an unbiased index from 0 to max-1, and max must be positive. Draws at or above
        /// limit, the largest multiple of max that fits in a uint, are redrawn so each remainder is
        /// equally likely. For max 62, uint.MaxValue % 62 is 3, limit is 4294967292, and only the
        /// top four values are rejected.
        /// </summary>
        private static int NextIndex(int max)
        {
            byte[] buffer = new byte[4];
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
            uint value;
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)max);
        }

        /// <summary>
        /// nrChar must be at least 1, because code starts as null and is only filled inside the
        /// loop.
        /// </summary>
        public string GenerateKey(int nrChar)
        {
            string code = null;

            string[] characters = new string[63];
            int poz = 0;

            int i;
            characters[0] = "A";
            characters[1] = "B";
            characters[2] = "C";
            characters[3] = "D";
            characters[4] = "E";
            characters[5] = "F";
            characters[6] = "G";
            characters[7] = "H";
            characters[8] = "J";
            characters[9] = "I";
            characters[10] = "K";
            characters[11] = "L";
            characters[12] = "M";
            characters[13] = "N";
            characters[14] = "O";
            characters[15] = "P";
            characters[16] = "Q";
            characters[17] = "R";
            characters[18] = "S";
            characters[19] = "T";
            characters[20] = "U";
            characters[21] = "X";
            characters[22] = "Y";
            characters[23] = "Z";
            characters[24] = "W";
            characters[25] = "V";
            characters[26] = "a";
            characters[27] = "b";
            characters[28] = "c";
            characters[29] = "d";
            characters[30] = "e";
            characters[31] = "f";
            characters[32] = "g";
            characters[33] = "h";
            characters[34] = "j";
            characters[35] = "i";
            characters[36] = "k";
            characters[37] = "l";
            characters[38] = "m";
            characters[39] = "n";
            characters[40] = "o";
            characters[41] = "p";
            characters[42] = "q";
            characters[43] = "r";
            characters[44] = "s";
            characters[45] = "t";
            characters[46] = "u";
            characters[47] = "x";
            characters[48] = "y";
            characters[49] = "z";
            characters[50] = "w";
            characters[51] = "v";
            characters[52] = "0";
            characters[53] = "1";
            characters[54] = "2";
            characters[55] = "3";
            characters[56] = "4";
            characters[57] = "5";
            characters[58] = "6";
            characters[59] = "7";
            characters[60] = "8";
            characters[61] = "9";
            for (i = 1; i <= nrChar; i++)
            {
                // Passing 62 keeps picks within indices 0 to 61, the filled entries, so slot 62 of
                // the array is never read.
                poz = NextIndex(62);
                code += characters[poz];
            }

            return code.ToString();
        }
    }
}
