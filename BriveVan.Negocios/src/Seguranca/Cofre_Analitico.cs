/*
 * Encrypts text or raw keys with AES-256 in CBC mode and authenticates the result with
 * HMAC-SHA256. The output is a "$"-separated string holding the algorithm tag, a key fingerprint,
 * and the IV, ciphertext and MAC in Base64. Cifrar_Bytes first splits the given key into separate
 * encryption and authentication keys through Separar. It then encrypts with a fresh random IV and
 * has Autenticar sign the header, IV and ciphertext together. Trancar_Para_Senha derives a
 * wrapping key from a password with Senha_Hash.Derivar and a random salt, and puts the PBKDF2
 * parameters in front of the encrypted data key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BriveVan.Negocios.Seguranca
{
    /// <summary>
    /// Criptografia autenticada.
    /// Cifra AES-256-CBC (IV aleatório) e computa HMAC-SHA256 sobre cabeçalho + IV + cifra.
    /// </summary>
    public static class Cofre_Analitico
    {
        /// <summary>
        /// Written as the first field of every output and included in the header that the MAC
        /// covers.
        /// </summary>
        public const String cntCifra = "AES256-CBC-HS256";
        private const Int32 cntTamanho_Chave = 32; // 256 bits
        private const Int32 cntTamanho_Salt = 16; // 128 bits
        private const String cntSeparador = "$";

        /// <summary>Gera uma chave aleatória de 256 bits.</summary>
        public static Byte[] Gerar_Chave()
        {
            Byte[] chave = new Byte[cntTamanho_Chave];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(chave);
            return chave;
        }

        /// <summary>Impressão analítica: 8 hex das 4 primeiras bytes do SHA-256 da chave (identifica a chave).</summary>
        public static String Impressao(Byte[] bChave)
        {
            // Keeps the first 4 of the 32 hash bytes, which gives 8 lowercase hex characters.
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(bChave), 0, 4).Replace("-", String.Empty).ToLowerInvariant();
        }

        /// <summary>Cifra um texto com uma chave explícita.</summary>
        public static String Cifrar(Byte[] bChave_Dados, String sSegredo)
        {
            // A null secret is encrypted as zero bytes; PKCS7 padding still produces one 16-byte
            // block.
            return Cifrar_Bytes(bChave_Dados, Impressao(bChave_Dados), Encoding.UTF8.GetBytes(sSegredo ?? String.Empty));
        }

        /// <summary>Encapsula uma chave de dados com uma senha (PBKDF2-SHA256 + AES-256-CBC + HMAC-SHA256).</summary>
        public static String Trancar_Para_Senha(String sSenha, Byte[] bChave_Dados)
        {
            Byte[] salt = new Byte[cntTamanho_Salt];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);

            Byte[] chave_Envelope = Senha_Hash.Derivar(sSenha ?? String.Empty, salt, Senha_Hash.cntIteracoes, cntTamanho_Chave);
            // The fingerprint stored is that of the data key, not of the wrapping key, so the
            // envelope identifies the key it protects. The result reads algorithm$iterations$salt$
            // followed by the five fields from Cifrar_Bytes.
            return String.Join(cntSeparador, new String[] { Senha_Hash.cntAlgoritmo, Senha_Hash.cntIteracoes.ToString(), Convert.ToBase64String(salt) }) + cntSeparador + Cifrar_Bytes(chave_Envelope, Impressao(bChave_Dados), bChave_Dados);
        }

        private static String Cifrar_Bytes(Byte[] chave, String impressao, Byte[] dados)
        {
            Byte[] chave_Cifra;
            Byte[] chave_Autenticacao;
            Separar(chave, out chave_Cifra, out chave_Autenticacao);

            Byte[] iv;
            Byte[] cifra;
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Key = chave_Cifra;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // A new IV on each call means the same input encrypts differently every time.
                // PKCS7 pads to the next multiple of 16 bytes, so 5 bytes become 16 and 16 bytes
                // become 32.
                aes.GenerateIV();
                iv = aes.IV;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                    cifra = enc.TransformFinalBlock(dados, 0, dados.Length);
            }

            Byte[] codigo = Autenticar(chave_Autenticacao, impressao, iv, cifra);
            return String.Join(cntSeparador, new String[] { cntCifra, impressao, Convert.ToBase64String(iv), Convert.ToBase64String(cifra), Convert.ToBase64String(codigo) });
        }

        private static Byte[] Autenticar(Byte[] chave_Autenticacao, String impressao, Byte[] iv, Byte[] cifra)
        {
            // The header text matches the first two output fields and their separators, so
            // changing the tag or the fingerprint invalidates the MAC.
            Byte[] cabecalho = Encoding.UTF8.GetBytes(cntCifra + cntSeparador + impressao + cntSeparador);
            Byte[] protegido = new Byte[cabecalho.Length + iv.Length + cifra.Length];
            Buffer.BlockCopy(cabecalho, 0, protegido, 0, cabecalho.Length);
            Buffer.BlockCopy(iv, 0, protegido, cabecalho.Length, iv.Length);
            Buffer.BlockCopy(cifra, 0, protegido, cabecalho.Length + iv.Length, cifra.Length);

            using (HMACSHA256 hmac = new HMACSHA256(chave_Autenticacao))
                return hmac.ComputeHash(protegido);
        }

        private static void Separar(Byte[] chave, out Byte[] chave_Cifra, out Byte[] chave_Autenticacao)
        {
            // Both subkeys are HMAC outputs of the caller's key over fixed labels. Each is 32
            // bytes, which fits the 256-bit AES key size set in Cifrar_Bytes.
            using (HMACSHA256 hmac = new HMACSHA256(chave))
            {
                chave_Cifra = hmac.ComputeHash(Encoding.UTF8.GetBytes("cifra"));
                chave_Autenticacao = hmac.ComputeHash(Encoding.UTF8.GetBytes("autenticacao"));
            }
        }
    }
}
