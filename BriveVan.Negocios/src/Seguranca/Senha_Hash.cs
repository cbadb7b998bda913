/*
 * Hashes passwords with PBKDF2 over HMAC-SHA256 and a random 16-byte salt, storing algorithm,
 * iteration count, salt and hash in one "$"-separated string. Conferir parses that string and
 * derives the hash again with the stored salt, iteration count and hash length. It then compares
 * the two hashes in constant time. Derivar is also called by Cofre_Analitico to turn a password
 * into a wrapping key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BriveVan.Negocios.Seguranca
{
    /// <summary>
    /// Hash irreversível de senhas de uso geral do sistema, com salt aleatório por
    /// senha e estiramento PBKDF2-SHA256. Formato autodescrito:
    /// PBKDF2-SHA256$iterações$salt-base64$hash-base64.
    /// </summary>
    public static class Senha_Hash
    {
        public const String cntAlgoritmo = "PBKDF2-SHA256";
        public const Int32 cntIteracoes = 600000;

        private const Int32 cntTamanho_Salt = 16; // 128 bits
        private const Int32 cntTamanho_Hash = 32; // 256 bits
        private const Char cntSeparador = '$';

        /// <summary>Gera o hash de uma senha com salt aleatório próprio.</summary>
        public static String Gerar(String sSenha)
        {
            Byte[] salt = new Byte[cntTamanho_Salt];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);

            // A null password is hashed as an empty string, the same as in Conferir, so the two
            // methods stay consistent.
            Byte[] hash = Derivar(sSenha ?? String.Empty, salt, cntIteracoes, cntTamanho_Hash);
            return String.Join(cntSeparador.ToString(), new String[] { cntAlgoritmo, cntIteracoes.ToString(), Convert.ToBase64String(salt), Convert.ToBase64String(hash) });
        }

        /// <summary>Confere uma senha contra o hash gravado (comparação em tempo constante).</summary>
        public static Boolean Conferir(String sSenha, String sHash_Gravado)
        {
            String[] partes = (sHash_Gravado ?? String.Empty).Split(cntSeparador);
            // Any string that is not exactly four parts with the expected tag and a positive
            // iteration count is treated as a mismatch, without throwing.
            if (partes.Length != 4 || partes[0] != cntAlgoritmo || !Int32.TryParse(partes[1], out Int32 iIteracoes) || iIteracoes <= 0)
                return false;

            Byte[] salt;
            Byte[] hash_Esperado;
            try
            {
                salt = Convert.FromBase64String(partes[2]);
                hash_Esperado = Convert.FromBase64String(partes[3]);
            }
            catch (FormatException)
            {
                return false;
            }

            // The stored iteration count and hash length are used, not the current constants, so
            // hashes made with other settings still verify.
            Byte[] hash_Calculado = Derivar(sSenha ?? String.Empty, salt, iIteracoes, hash_Esperado.Length);
            return Iguais_Tempo_Constante(hash_Calculado, hash_Esperado);
        }

        // PBKDF2 (RFC 2898) com HMAC-SHA256
        internal static Byte[] Derivar(String sSenha, Byte[] bSalt, Int32 iIteracoes, Int32 iTamanho)
        {
            // The password bytes are the HMAC key; the salt and the block index are the messages.
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(sSenha)))
            {
                Byte[] saida = new Byte[iTamanho];
                Int32 iPosicao = 0;
                Int32 iBloco = 1;
                while (iPosicao < iTamanho)
                {
                    // Each block hashes the salt plus a 4-byte big-endian block number that starts
                    // at 1, so block 2 appends 00 00 00 02.
                    Byte[] entrada = new Byte[bSalt.Length + 4];
                    Buffer.BlockCopy(bSalt, 0, entrada, 0, bSalt.Length);
                    entrada[bSalt.Length] = (Byte)(iBloco >> 24);
                    entrada[bSalt.Length + 1] = (Byte)(iBloco >> 16);
                    entrada[bSalt.Length + 2] = (Byte)(iBloco >> 8);
                    entrada[bSalt.Length + 3] = (Byte)iBloco;

                    Byte[] U = hmac.ComputeHash(entrada);
                    Byte[] T = (Byte[])U.Clone();
                    // T is U1 XOR U2 … XOR Un. With one iteration the loop is skipped and T equals
                    // U1.
                    for (Int32 i = 1; i < iIteracoes; i++)
                    {
                        U = hmac.ComputeHash(U);
                        for (Int32 j = 0; j < T.Length; j++)
                            T[j] ^= U[j];
                    }

                    // Each block gives 32 bytes, so a 40-byte request takes all of block 1 and the
                    // first 8 bytes of block 2.
                    Int32 iCopiar = Math.Min(T.Length, iTamanho - iPosicao);
                    Buffer.BlockCopy(T, 0, saida, iPosicao, iCopiar);
                    iPosicao += iCopiar;
                    iBloco++;
                }
                return saida;
            }
        }

        private static Boolean Iguais_Tempo_Constante(Byte[] bA, Byte[] bB)
        {
            if (bA.Length != bB.Length)
                return false;

            Int32 iDiferenca = 0;
            // There is no early exit: every byte is compared, so the time taken does not depend on
            // where the first difference lies.
            for (Int32 i = 0; i < bA.Length; i++)
                iDiferenca |= bA[i] ^ bB[i];
            return (iDiferenca == 0);
        }
    }
}
