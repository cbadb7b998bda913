/*
 * Encrypts and decrypts ASCII text with TripleDES, using Base64 strings on the outside. Each
 * instance only stores a passphrase. Both methods hash that passphrase with MD5 at call time to
 * form the key, then configure one static provider shared by every instance. Any failure is
 * swallowed and returned as an empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// <para>Biblioteca para manipulación de dados com ADO.NET</para>
/// </summary>
namespace CALTARIX.Std
{
    /// <summary>
    /// Classe para criptografar em TripleDES
    /// <para>Linguagem C#</para>
    /// </summary>
    public class Criptografia
    {
        /// <summary>
        /// Calcula HASH MD5
        /// </summary>
        /// <param name="value">String a ser convertida</param>
        /// <returns>Valor convertido</returns>
        public static byte[] MD5Hash(string value)
        {
            byte[] ret;
            byte[] buffer;

            // Characters outside ASCII become '?' here, so passphrases that differ only in such
            // characters hash alike; a null value throws.
            buffer = Encoding.ASCII.GetBytes(value);
            ret = myMD5.ComputeHash(buffer);
            return ret;
        }

        private String myEncryptKey = String.Empty;
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="sEncryptKey">Chave de criptografia</param>
        public Criptografia(String sEncryptKey)
        {
            myEncryptKey = sEncryptKey;
        }

        /// <summary>
        /// Shared by all instances, so Key and Mode are reassigned on every call before a transform
        /// is created.
        /// </summary>
        private static TripleDESCryptoServiceProvider myTripleDES = new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider myMD5 = new MD5CryptoServiceProvider();

        /// <summary>
        /// Criptografa uma string
        /// </summary>
        /// <param name="stringToEncrypt">String a ser criptografada</param>
        /// <param name="Mode">Modelo de Criptografia - Default: System.Security.Cryptography.CipherMode.ECB</param>
        /// <returns>Valor da String criptografada</returns>
        public String Criptografar(String stringToEncrypt, CipherMode Mode= CipherMode.ECB)
        {
            try
            {
                // The 16-byte MD5 digest is a valid TripleDES key length, so a passphrase of any
                // length yields a usable key.
                myTripleDES.Key = MD5Hash(myEncryptKey);
                myTripleDES.Mode = Mode;
                Byte[] buffer = Encoding.ASCII.GetBytes(stringToEncrypt);
                // Output is padded to whole 8-byte blocks; for example, 5 ASCII bytes encrypt to 8
                // bytes, which become 12 Base64 characters.
                return Convert.ToBase64String(myTripleDES.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Descriptografa uma string
        /// </summary>
        /// <param name="encryptedString">String a ser Descriptografada</param>
        /// <param name="Mode">Modelo de Criptografia - Default: System.Security.Cryptography.CipherMode.ECB</param>
        /// <returns>Valor da String Descriptografada</returns>
        public String Descriptografar(String encryptedString, CipherMode Mode = CipherMode.ECB)
        {
            try
            {
                myTripleDES.Key = MD5Hash(myEncryptKey);
                myTripleDES.Mode = Mode;
                byte[] buffer = Convert.FromBase64String(encryptedString);
                // Needs the same passphrase and mode used to encrypt; bytes are read back as
                // ASCII, so non-ASCII text does not round-trip.
                return Encoding.ASCII.GetString(myTripleDES.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch
            {
                // Invalid Base64 or a padding error from a wrong key both end here,
                // indistinguishable from decrypting an empty string.
                return String.Empty;
            }
        }
    }
}
