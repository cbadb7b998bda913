/*
 * Turns a local secret into a self-describing text envelope and back using Chilkat Crypt2. Cifrar
 * and Decifrar each get a freshly configured instance from _Criar_Crypt_V1, so the only state they
 * share is the version tag and the key constant. The envelope carries everything else needed to
 * decrypt.
 */
using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Cifra e decifra segredos locais (por enquanto a senha da impressora) com
    /// AES via Chilkat.
    /// <para>
    /// A cifra já nasce dentro de um envelope versionado, `v1:<iv>:<cifrado>`. O
    /// vetor de inicialização é gerado aleatoriamente a cada cifra e vai dentro do
    /// envelope. A chave é fixa no produto.
    /// </para>
    /// </summary>
    public static class clsCofre
    {
        /// <summary>
        /// Decifrar accepts only this tag as the first envelope field.
        /// </summary>
        private const string VERSAO_1 = "v1";

        // Chave AES de 32 bytes em hexadecimal.
        private const string CHAVE_V1_HEXA = "<CHAVE_AES_256_EM_HEXADECIMAL>";

        /// <summary>
        /// Cifra o texto e devolve `v1:<iv>:<cifrado>`. String vazia ou nula devolve
        /// null. Lança exceção quando o Chilkat não consegue gerar o vetor ou cifrar
        /// o texto, em vez de devolver o valor cru.
        /// </summary>
        public static string Cifrar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return null;

            Chilkat.Crypt2 crypt = _Criar_Crypt_V1();
            // Generates 16 random bytes, the AES block size. They come back already in base64
            // because _Criar_Crypt_V1 sets EncodingMode to base64.
            string sVetorInicializacao = crypt.GenRandomBytesENC(16);
            if (string.IsNullOrEmpty(sVetorInicializacao))
                throw new Exception("Não foi possível gerar o vetor de inicialização da cifra." +
                                    System.Environment.NewLine + crypt.LastErrorText);

            // The IV must be set before encrypting. The same base64 text is stored in the envelope
            // so Decifrar can restore it.
            crypt.SetEncodedIV(sVetorInicializacao, "base64");
            string sCifrado = crypt.EncryptStringENC(sTexto);
            if (sCifrado == null)
                throw new Exception("Não foi possível cifrar o segredo." +
                                    System.Environment.NewLine + crypt.LastErrorText);

            // The envelope is "v1:", then a 24-character base64 IV (16 bytes), then ":" and the
            // base64 ciphertext. Base64 never contains ':', so Split(':') in Decifrar yields
            // exactly three parts.
            return VERSAO_1 + ":" + sVetorInicializacao + ":" + sCifrado;
        }

        /// <summary>
        /// Decifra um valor que veio de Cifrar. String vazia ou nula devolve string.Empty.
        /// Lança exceção quando o formato é desconhecido ou quando não decifra: o aviso
        /// nunca contém o valor gravado.
        /// </summary>
        public static string Decifrar(string sValor)
        {
            if (string.IsNullOrEmpty(sValor))
                return string.Empty;

            string[] aPartes = sValor.Split(':');
            // Anything other than three parts led by the v1 tag is rejected, including plain-text
            // values with no colon.
            if (aPartes.Length != 3 || aPartes[0] != VERSAO_1)
                throw new Exception("O segredo gravado está num formato desconhecido. Defina a senha de novo.");

            Chilkat.Crypt2 crypt = _Criar_Crypt_V1();
            // The IV is restored from the envelope before decrypting. The key and mode come from
            // the same factory used by Cifrar.
            crypt.SetEncodedIV(aPartes[1], "base64");
            string sTexto = crypt.DecryptStringENC(aPartes[2]);
            if (sTexto == null)
                throw new Exception("Não foi possível decifrar o segredo gravado. Defina a senha de novo." +
                                    System.Environment.NewLine + crypt.LastErrorText);

            return sTexto;
        }

        /// <summary>
        /// AES-256-CBC com a chave codificada em hexadecimal e o texto cifrado em base64.
        /// </summary>
        private static Chilkat.Crypt2 _Criar_Crypt_V1()
        {
            // Each call gets a new instance, so an IV set by one call never carries into another.
            Chilkat.Crypt2 crypt = new Chilkat.Crypt2();
            crypt.CryptAlgorithm = "aes";
            crypt.CipherMode = "cbc";
            // With a 256-bit key length, the hex key text must decode to 32 bytes.
            crypt.KeyLength = 256;
            crypt.EncodingMode = "base64";
            // The charset governs how the plaintext string becomes bytes, so Cifrar and Decifrar
            // must use the same one.
            crypt.Charset = "utf-8";
            crypt.SetEncodedKey(CHAVE_V1_HEXA, "hex");
            return crypt;
        }
    }
}
