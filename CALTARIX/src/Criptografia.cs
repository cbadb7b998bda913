/*
 * Encrypts and decrypts ASCII text with Triple DES, producing and accepting Base64. The key comes
 * from the MD5 hash of the instance's key string. Both cipher objects are static and shared by
 * every instance, so each call sets the key and mode on the shared provider before it creates a
 * transform. Any failure returns an empty string instead of throwing.
 */
using System.Security.Cryptography;
using System.Text;

namespace CALTARIX
{
    /// <summary>
    /// Provides Triple DES encryption and decryption services.
    /// </summary>
    public class Criptografia
    {
        /// <summary>
        /// Instance used to access Triple DES services in the .NET Framework.
        /// </summary>
        private static TripleDESCryptoServiceProvider myTripleDES = new TripleDESCryptoServiceProvider();

        /// <summary>
        /// Instance used to access MD5 hashing services in the .NET Framework.
        /// </summary>
        private static MD5CryptoServiceProvider myMD5 = new MD5CryptoServiceProvider();

        /// <summary>
        /// Backing variable for the encryption key.
        /// </summary>
        private string myEncryptKey = string.Empty;

        /// <summary>
        /// Public constructor which initializes EncryptKey.
        /// </summary>
        /// <param name="sEncryptKey"></param>
        public Criptografia(string sEncryptKey)
        {
            this.myEncryptKey = sEncryptKey;
        }

        /// <summary>
        /// Computes the MD5 hash of the input string.
        /// </summary>
        /// <param name="value">Input string.</param>
        /// <returns>16-byte hash of the input string.</returns>
        public static byte[] MD5Hash(string value)
        {
            // Encoding.ASCII turns every non-ASCII character into '?', so key strings that differ
            // only in accented letters produce the same hash.
            byte[] pwdBytes = System.Text.Encoding.ASCII.GetBytes(value);
            return myMD5.ComputeHash(pwdBytes);
        }

        public string Criptografar(string stringToEncrypt, System.Security.Cryptography.CipherMode Mode = System.Security.Cryptography.CipherMode.ECB)
        {
            try
            {
                // The 16-byte MD5 digest is used directly as the key, and it is set again on every
                // call because another instance may have changed it.
                myTripleDES.Key = MD5Hash(this.myEncryptKey);
                myTripleDES.Mode = Mode;
                byte[] buff = System.Text.ASCIIEncoding.ASCII.GetBytes(stringToEncrypt);
                // TransformFinalBlock pads to the 8-byte block size, so even an empty input gives
                // one block, which is 12 Base64 characters.
                return System.Convert.ToBase64String(myTripleDES.CreateEncryptor().TransformFinalBlock(buff, 0, buff.Length));
            }
            catch
            {
                return string.Empty;
            }
        }

        public string Descriptografar(string encryptedString, System.Security.Cryptography.CipherMode Mode = System.Security.Cryptography.CipherMode.ECB)
        {
            try
            {
                myTripleDES.Key = MD5Hash(this.myEncryptKey);
                myTripleDES.Mode = Mode;
                byte[] buff = System.Convert.FromBase64String(encryptedString);
                // Decoding is ASCII, so any decrypted byte above 127 comes back as '?'.
                return System.Text.ASCIIEncoding.ASCII.GetString(myTripleDES.CreateDecryptor().TransformFinalBlock(buff, 0, buff.Length));
            }
            catch
            {
                // Invalid Base64, a wrong key or bad padding all end up here. A successful
                // decryption of empty text also returns an empty string, so the two cases look the
                // same.
                return string.Empty;
            }
        }
    }
}
