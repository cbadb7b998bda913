using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BriveVan.Negocios.Analitico
{
    /// <summary>Montagem do arquivo de acesso do CALTARIX Analytics: os dados do servidor do ERP
    /// (banco, usuário e senha) são postos cifrados num único arquivo de texto.
    /// A cifra é AES com uma chave fixa do programa: o arquivo não abre em um editor de texto, mas qualquer cópia
    /// do programa sabe decifrá-lo; não é criptografia de usuário.</summary>
    public static class Arquivo_Acesso
    {
        /// <summary>Primeira linha do arquivo - por ela o programa reconhece o formato.</summary>
        public const string cntCabecalho = "CALTARIX-ANALYTICS-ACESSO-1";

        /// <summary>Frase que vira a chave AES. Mudá-la faz os arquivos de acesso já distribuídos não abrirem mais.</summary>
        private const string cntFrase_Chave = "CHAVE_DO_ARQUIVO_DE_ACESSO";

        /// <summary>Monta o texto do arquivo de acesso: a primeira linha é o cabeçalho e a segunda os dados do
        /// login cifrados (IV + texto em Base64), seguida de uma quebra de linha.</summary>
        public static string Montar(string sServidor, string sBanco, string sUsuario, string sSenha)
        {
            //Campos separados por quebra de linha.
            string lsAcesso = "Servidor=" + sServidor + "\n" +
                              "Banco=" + sBanco + "\n" +
                              "Usuario=" + sUsuario + "\n" +
                              "Senha=" + sSenha + "\n";

            return cntCabecalho + "\r\n" + Cifrar(lsAcesso) + "\r\n";
        }

        /// <summary>Cifra com AES-256: a chave é o SHA-256 da frase fixa do programa e o IV vai junto do texto
        /// cifrado, saindo tudo em Base64 para caber numa única linha do arquivo.</summary>
        private static string Cifrar(string sTexto)
        {
            using(Aes loAes = Aes.Create())
            {
                loAes.Key = Pegar_Chave();
                loAes.Mode = CipherMode.CBC;
                loAes.Padding = PaddingMode.PKCS7;
                loAes.GenerateIV();

                using(MemoryStream loSaida = new MemoryStream())
                {
                    //O IV fica no começo da saída, em claro: ele não é segredo e o leitor precisa dele para decifrar.
                    loSaida.Write(loAes.IV, 0, loAes.IV.Length);

                    using(ICryptoTransform loTransformacao = loAes.CreateEncryptor())
                    using(CryptoStream loStream = new CryptoStream(loSaida, loTransformacao, CryptoStreamMode.Write))
                    {
                        byte[] lsBytes = Encoding.UTF8.GetBytes(sTexto);

                        loStream.Write(lsBytes, 0, lsBytes.Length);
                        loStream.FlushFinalBlock();

                        //Depois do FlushFinalBlock a saída já está dentro do MemoryStream, mesmo antes de o
                        //CryptoStream ser descartado: dá para montar o Base64 aqui sem esperar o Dispose.
                        return Convert.ToBase64String(loSaida.ToArray());
                    }
                }
            }
        }

        /// <summary>Chave AES do programa: o SHA-256 da frase fixa (256 bits, como o AES-256 pede).</summary>
        private static byte[] Pegar_Chave()
        {
            using(SHA256 loSha256 = SHA256.Create())
            {
                return loSha256.ComputeHash(Encoding.UTF8.GetBytes(cntFrase_Chave));
            }
        }
    }
}
