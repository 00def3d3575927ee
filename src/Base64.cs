/*
 * Converts text to and from Base64 through its UTF-8 bytes, so Base64Decode(Base64Encode(s)) gives
 * back s. For example, "ab" becomes the bytes 0x61 0x62 and then "YWI=".
 */
using System;
using System.Text;

namespace BusinessLogicLayer
{
    public class Base64
    {
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}
