using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BriveVan.Global
{
    public static partial class GlobalUtil
    {
        /// <summary>
        /// The database the program is logged on to, and who is logged on. Every connection built
        /// from String_Conexao uses the values set last.
        /// </summary>
        public static partial class Logon
        {
            /// <summary>
            /// The file in the program's folder that lists the databases the login screens offer.
            /// </summary>
            public const string cntArquivo_Databases = "databases.xml";

            /// <summary>
            /// The key of the cipher of databases.xml.
            /// </summary>
            private const string cntChave_Criptografia = "BriveVan.Global.Logon";

            public static string SQL_Servidor { get; set; } = string.Empty;
            public static string SQL_Banco_Dados { get; set; } = string.Empty;
            public static string SQL_Usuario { get; set; } = string.Empty;
            public static string SQL_Senha { get; set; } = string.Empty;

            /// <summary>
            /// Read from the company's parameters at logon (ESTOQUE_MODO_NUM_SERIE).
            /// </summary>
            public static bool Is_Estoque_Modo_Numero_Serie { get; set; }

            public static string String_Conexao
            {
                get { return Pegar_String_Conexao(SQL_Banco_Dados); }
            }

            /// <summary>
            /// The same server and user, on the master database.
            /// </summary>
            public static string String_Conexao_Master
            {
                get { return Pegar_String_Conexao("master"); }
            }

            /// <summary>
            /// The same server and user, on another database of that server.
            /// </summary>
            public static string Pegar_String_Conexao(string sBanco_Dados)
            {
                return Montar_String_Conexao(SQL_Servidor, sBanco_Dados, SQL_Usuario, SQL_Senha);
            }

            internal static string Montar_String_Conexao(string sServidor, string sBanco_Dados, string sUsuario, string sSenha)
            {
                // TrustServerCertificate=True accepts the server certificate without validating it.
                return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};TrustServerCertificate=True", sServidor, sBanco_Dados, sUsuario, sSenha);
            }

            /// <summary>
            /// True when the logon is on the CALTARIX Admin database: the server and database of
            /// the logon are those of the admin connection (keys.xml). Without keys.xml it is false.
            /// </summary>
            public static bool IS_CALTARIX_Admin()
            {
                Garantir_Chaves();
                if (string.IsNullOrWhiteSpace(CALTARIXAdmin.SQL_Servidor) || string.IsNullOrWhiteSpace(CALTARIXAdmin.SQL_Banco_Dados)) return false;

                return string.Equals(SQL_Servidor.Trim(), CALTARIXAdmin.SQL_Servidor.Trim(), System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(SQL_Banco_Dados.Trim(), CALTARIXAdmin.SQL_Banco_Dados.Trim(), System.StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Ciphers a value of databases.xml (TripleDES, written as Base64).
            /// </summary>
            public static string Criptografar(string sValor)
            {
                return new CALTARIX.Criptografia(cntChave_Criptografia).Criptografar(sValor);
            }

            /// <summary>
            /// Deciphers a value of databases.xml. A value that does not decipher, such as one
            /// written in plain text, gives sValor_Padrao.
            /// </summary>
            public static string Descriptografar(string sValor, string sValor_Padrao)
            {
                string sRetorno = new CALTARIX.Criptografia(cntChave_Criptografia).Descriptografar(sValor);
                return string.IsNullOrEmpty(sRetorno) ? sValor_Padrao : sRetorno;
            }

            /// <summary>
            /// Reads the databases of databases.xml in sPasta, in file order:
            /// &lt;Databases&gt;&lt;Database Nome Servidor BancoDados Usuario Senha [Hostname]/&gt;&lt;/Databases&gt;.
            /// Servidor, BancoDados, Usuario and Senha may be ciphered (Criptografar) or plain;
            /// both are given back plain. A missing or broken file throws.
            /// </summary>
            public static List<clsDatabase> Ler_XML(string sPasta)
            {
                List<clsDatabase> lstRetorno = new List<clsDatabase>();

                foreach (XElement objItem in XDocument.Load(Path.Combine(sPasta, cntArquivo_Databases)).Root.Elements("Database"))
                {
                    lstRetorno.Add(new clsDatabase()
                    {
                        Nome = (string)objItem.Attribute("Nome") ?? string.Empty,
                        Servidor = Ler_Valor(objItem, "Servidor"),
                        BancoDados = Ler_Valor(objItem, "BancoDados"),
                        Usuario = Ler_Valor(objItem, "Usuario"),
                        Senha = Ler_Valor(objItem, "Senha"),
                        Hostname = (string)objItem.Attribute("Hostname") ?? string.Empty
                    });
                }

                return lstRetorno;
            }

            private static string Ler_Valor(XElement objItem, string sAtributo)
            {
                string sValor = (string)objItem.Attribute(sAtributo) ?? string.Empty;
                return Descriptografar(sValor, sValor);
            }
        }
    }
}
