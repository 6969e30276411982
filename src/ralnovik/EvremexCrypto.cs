/*
 * Encrypt wraps text in two Base64 layers with a fixed prefix between them, and Decrypt removes
 * them in reverse order. Base64 here always works on UTF-8 bytes.
 */
using System;
using System.Text;

namespace ralnovik
{
    public class EvremexCrypto
    {
        public static string Encrypt(string message)
        {
            // For example, "a" becomes the Base64 of "evremex_crypto_YQ==".
            return Base64.Encode("evremex_crypto_" + Base64.Encode(message));
        }

        public static string Decrypt(string cryptedText)
        {
            return Base64.Decode(Base64.Decode(cryptedText).Replace("evremex_crypto_", ""));
        }
    }

    public class Base64
    {
        public static string Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Decode(string combinedString)
        {
            var plainTextBytes = System.Convert.FromBase64String(combinedString);
            return System.Text.Encoding.UTF8.GetString(plainTextBytes);
        }
    }
}
