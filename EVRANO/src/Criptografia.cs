/*
 * Encrypts and decrypts ASCII strings with TripleDES in ECB mode, keyed from the passphrase given
 * to the constructor. The passphrase is hashed with MD5 into a key set on a provider shared by
 * every instance, and ciphertext travels as Base64. Both methods catch any exception and return an
 * empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EVRANO
{

    public class Criptografia
    {
        private string mvarKey;
        /// <summary>
        /// Static, so all instances share it; each method sets Key and Mode again before use
        /// because another instance may have changed them.
        /// </summary>
        private static TripleDESCryptoServiceProvider TripleDES = new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();

        public Criptografia(string sEncryptKey)
        {
            mvarKey = sEncryptKey;
        }

        //convert string to byte for encryption key
        public static byte[] MD5Hash(string value)
        {
            byte[] ByteArray = Encoding.ASCII.GetBytes(value);
            // MD5 always gives 16 bytes, a key length TripleDES accepts.
            return MD5.ComputeHash(ByteArray);
        }

        /// <summary>
        /// With the default PKCS7 padding the output is whole 8-byte blocks: 5 characters become 8
        /// bytes and 12 Base64 characters, while 8 characters gain a full padding block, giving 16
        /// bytes and 24 characters.
        /// </summary>
        public string Criptografar(string stringToEncrypt)
        {
            string Criptografar = default;
            byte[] inputBuffer;
            try
            {
                //convert key
                TripleDES.Key = MD5Hash(this.mvarKey);
                //set the secret key for the tripleDES algorithm
                TripleDES.Mode = CipherMode.ECB;
                //mode of operation. there are other 4 modes. we choose ECB(Electronic code Book)
                inputBuffer = Encoding.ASCII.GetBytes(stringToEncrypt);
                //convert the input string to a byte array

                //encrypt the input and return as a base 64 encrypted string
                Criptografar = Convert.ToBase64String(TripleDES.CreateEncryptor().TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
            }
            catch (Exception ex)
            {
                Criptografar = string.Empty;
            }
            return Criptografar;
        }

        /// <summary>
        /// Only text encrypted with the same passphrase decrypts; malformed Base64 or a padding
        /// error ends in the catch with an empty result.
        /// </summary>
        public string Descriptografar(string encryptedString)
        {
            string Descriptografar = default;
            byte[] inputBuffer;
            try
            {

                //convert key
                TripleDES.Key = MD5Hash(this.mvarKey);
                //set the secret key for the tripleDES algorithm
                TripleDES.Mode = CipherMode.ECB;
                //mode of operation. there are other 4 modes.
                //We choose ECB(Electronic code Book) whereas the most recommended is CBC(Cipher Block Chaining)

                // convert the encrypted string to a byte array
                inputBuffer = Convert.FromBase64String(encryptedString);

                //decrypt the input and return it
                Descriptografar = Encoding.ASCII.GetString(TripleDES.CreateDecryptor().TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
            }
            catch (Exception ex)
            {
                Descriptografar = string.Empty;
            }
            return Descriptografar;
        }
    }
}
