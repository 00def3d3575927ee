/*
 * Turns an ID into Base64 text of its UTF-8 bytes and back again, so Decryptdata undoes
 * Encryptdata for any string.
 */
using System;
using System.Security.Cryptography;

namespace BusinessLogicLayer
{
    public class EncryptionBLL
    {
        #region Encrypting - Decrypting Order NO and Name.
        byte[] key = { };
        byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };

        public string Decryptdata(string encryptID)
        {
            // Input that is not valid Base64 makes FromBase64String throw a FormatException before
            // any decoding happens.
            byte[] decbuff = System.Convert.FromBase64String(encryptID);
            System.Text.Decoder utf8Decode = (new System.Text.UTF8Encoding()).GetDecoder();
            // The decoder first counts how many characters the bytes will yield, so the buffer is
            // sized exactly; GetChars then fills it and returns that same count.
            int charCount = utf8Decode.GetCharCount(decbuff, 0, decbuff.Length);
            char[] decodedChar = new char[charCount];
            charCount = utf8Decode.GetChars(decbuff, 0, decbuff.Length, decodedChar, 0);

            return new String(decodedChar);
        }

        public string Encryptdata(string ID)
        {
            byte[] bytesBuff = System.Text.Encoding.UTF8.GetBytes(ID);

            return System.Convert.ToBase64String(bytesBuff);
        }
        #endregion

    }
}
