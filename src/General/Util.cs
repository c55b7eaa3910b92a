/*
 * Static helpers for web forms. The string-to-number and string-to-date parsers fall back to
 * defaults on bad input, the Encrypt and Decrypt pairs Base64-encode and decode UTF-16 text for
 * values such as ids and modes, and GetBaseURL builds the application's base URL from the current
 * request.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace MVPClassLib.General
{
    public class Util
    {
        public static int String2Int(string val)
        {
            try
            {
                return Convert.ToInt32(val);
            }
            catch
            {
                // Any parse failure, such as "abc" or a value beyond int range, yields 0, so a
                // returned 0 cannot be told apart from a genuine zero.
                return 0;
            }
        }
        public static string Int2String(int val)
        {
            try
            {
                return Convert.ToString(val);
            }
            catch
            {
                return "";
            }
        }
        public static bool String2Bool(string val)
        {
            // There is no fallback here: only "True" or "False" (in any case) parse, null gives
            // false, and anything else throws FormatException.
            return Convert.ToBoolean(val);
        }
        public static decimal String2Decimal(string val)
        {
            try
            {
                return Convert.ToDecimal(val);
            }
            catch
            {
                return 0;
            }
        }
        public static DateTime String2Date(string val)
        {
            try
            {
                return Convert.ToDateTime(val);
            }
            catch
            {
                // The fallback date of 1 January 1900 reads the same under day-first and
                // month-first cultures.
                return Convert.ToDateTime("01/01/1900");
            }
        }
        public static string Decimal2String(decimal val)
        {
            try
            {
                return Convert.ToString(val);
            }
            catch
            {
                return "";
            }
        }
        public static string DateTimt2String(DateTime val)
        {
            try
            {
                return Convert.ToString(val);
            }
            catch
            {
                return "";
            }
        }
        public static string EncryptInteger(int val)
        {
            string str = Convert.ToString(val);
            // UnicodeEncoding gives UTF-16 little-endian bytes, two per character, so 12 becomes 4
            // bytes and then an 8-character Base64 string, which DecryptToInt reverses.
            Byte[] bytes = new System.Text.UnicodeEncoding().GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
        public static string EncryptDecimal(decimal val)
        {
            string str = Convert.ToString(val);
            Byte[] bytes = new System.Text.UnicodeEncoding().GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
        public static string EncryptBool(bool val)
        {
            string str = Convert.ToString(val);
            Byte[] bytes = new System.Text.UnicodeEncoding().GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
        /// <summary>
        /// encodes the mode twice.
        /// the last 2 chars of the hashcode of datetime.now are taken
        /// and the mode parameter is inserted between them.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string EncryptMode(int val)
        {
            // Worked trace: if the hash string ends in 37 and val is 12, lastTwoChars is "37" and
            // Insert gives "3127", which is then Base64-encoded twice. Because the padding comes
            // from the current time, the same mode can encode differently on different calls.
            string st = DateTime.Now.GetHashCode().ToString();
            int len = st.Length;
            string lastTwoChars = st.Substring(len - 2, 2);
            string finalstr = lastTwoChars.Insert(1, val.ToString());

            finalstr = EncryptString(finalstr);
            finalstr = EncryptString(finalstr);

            return finalstr;

        }
        /// <summary>
        /// this function is used to Decrypt the string for stripAdvance
        /// as the mode is posted from the query string.
        /// </summary>
        /// <param name="val"></param>
        /// <returns>mode  as an integer</returns>
        public static int DecryptMode(string val)
        {
            string decoded = val;
            decoded = DecryptToString(decoded);
            decoded = DecryptToString(decoded);

            // Strips the first and last padding characters, so "3127" yields "12" and the method
            // returns 12. Decoded content that is not numeric throws FormatException.
            string mode = decoded.Substring(1, decoded.Length - 2);
            return Convert.ToInt32(mode);

        }
        public static string EncryptString(string val)
        {
            Byte[] bytes = new System.Text.UnicodeEncoding().GetBytes(val);
            return Convert.ToBase64String(bytes);

        }
        public static string DecryptToString(string str)
        {
            try
            {
                string strDecryptedValue;
                byte[] decbuff = Convert.FromBase64String(str);
                strDecryptedValue = System.Text.Encoding.Unicode.GetString(decbuff);
                return strDecryptedValue;
            }
            catch
            {
                // Any decode failure, such as input that is not valid Base64, reaches the caller
                // as NullReferenceException rather than FormatException.
                throw new NullReferenceException();
            }
        }
        public static int DecryptToInt(string str)
        {
            try
            {
                int intReturn;
                byte[] decbuff = Convert.FromBase64String(str);
                string strtemp = System.Text.Encoding.Unicode.GetString(decbuff);
                intReturn = String2Int(strtemp);
                return intReturn;
            }
            catch
            {
                // Bad Base64 ends as 0 here, and decoded text that is not numeric already became 0
                // inside String2Int.
                return 0;
            }
        }
        public static decimal DecryptToDecimal(string str)
        {
            try
            {
                decimal decReturn;
                byte[] decbuff = Convert.FromBase64String(str);
                string strtemp = System.Text.Encoding.Unicode.GetString(decbuff);
                decReturn = String2Decimal(strtemp);
                return decReturn;
            }
            catch
            {
                return 0;
            }
        }
        public static bool DecryptToBool(string str)
        {
            bool boolReturn;
            // Unlike the other decoders, this one has no catch, so bad Base64 or decoded text
            // other than True/False throws to the caller.
            byte[] decbuff = Convert.FromBase64String(str);
            string strtemp = System.Text.Encoding.Unicode.GetString(decbuff);
            boolReturn = String2Bool(strtemp);
            return boolReturn;
        }
        public static string GetBaseURL()
        {
            string url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Host;
            if (!HttpContext.Current.Request.Url.IsDefaultPort)
            {
                url = url + ":" + HttpContext.Current.Request.Url.Port;
            }
            url += HttpContext.Current.Request.ApplicationPath;
            return url;
        }
    }
}
