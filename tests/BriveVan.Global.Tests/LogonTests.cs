/*
 * Covers GlobalUtil.Logon: Ler_XML reading the databases file from a folder, the Criptografar and
 * Descriptografar pair, the connection strings built from the SQL_ logon fields, and the
 * admin-database check. The logon fields are process-wide statics, so each test sets the fields it
 * reads, and the assembly turns off test parallelization.
 */
using System;
using System.IO;
using BriveVan.Global;
using Xunit;

namespace BriveVan.Global.Tests
{
    public class LogonTests
    {
        [Fact]
        public void Shipped_databases_file_offers_localhost()
        {
            // Ler_XML takes a folder, not a file path; it reads the databases file the build
            // places beside the test binaries.
            var lista = GlobalUtil.Logon.Ler_XML(AppDomain.CurrentDomain.BaseDirectory);

            var item = Assert.Single(lista);
            Assert.Equal("localhost", item.Servidor);
            Assert.Equal("BriveVan", item.BancoDados);
            // A Hostname with no value reads as an empty string, not null.
            Assert.Equal(string.Empty, item.Hostname);
        }

        [Fact]
        public void Databases_file_gives_ciphered_values_back_plain()
        {
            string sPasta = Path.Combine(Path.GetTempPath(), "global_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sPasta);
            try
            {
                // Written the way the connections editor writes it: the four connection values
                // ciphered, the name and the hostname plain.
                File.WriteAllText(Path.Combine(sPasta, GlobalUtil.Logon.cntArquivo_Databases),
                    "<Databases><Database Nome=\"Filial\" Servidor=\"" + GlobalUtil.Logon.Criptografar("srv01\\SQL") +
                    "\" BancoDados=\"" + GlobalUtil.Logon.Criptografar("ERP_FILIAL") +
                    "\" Usuario=\"" + GlobalUtil.Logon.Criptografar("erp") +
                    "\" Senha=\"" + GlobalUtil.Logon.Criptografar("s3nh@") + "\" Hostname=\"PC07\" /></Databases>");

                // Ler_XML deciphers the four connection values and returns Nome and Hostname as
                // written.
                var item = Assert.Single(GlobalUtil.Logon.Ler_XML(sPasta));
                Assert.Equal("Filial", item.Nome);
                Assert.Equal("srv01\\SQL", item.Servidor);
                Assert.Equal("ERP_FILIAL", item.BancoDados);
                Assert.Equal("erp", item.Usuario);
                Assert.Equal("s3nh@", item.Senha);
                Assert.Equal("PC07", item.Hostname);
            }
            finally
            {
                Directory.Delete(sPasta, true);
            }
        }

        [Fact]
        public void Missing_databases_file_throws()
        {
            // A missing file throws instead of yielding an empty list, so callers must catch it.
            Assert.ThrowsAny<Exception>(() => GlobalUtil.Logon.Ler_XML(Path.Combine(Path.GetTempPath(), "nao_existe_" + Guid.NewGuid().ToString("N"))));
        }

        [Fact]
        public void Cipher_round_trip_and_plain_value_falls_back()
        {
            string sCifrado = GlobalUtil.Logon.Criptografar("BriveVan_Producao");

            Assert.NotEqual("BriveVan_Producao", sCifrado);
            // Descriptografar takes a fallback: a value that does not decipher, such as plain
            // text, returns the fallback instead of throwing.
            Assert.Equal("BriveVan_Producao", GlobalUtil.Logon.Descriptografar(sCifrado, "padrao"));
            Assert.Equal("padrao", GlobalUtil.Logon.Descriptografar("texto plano", "padrao"));
        }

        [Fact]
        public void Connection_strings_follow_the_logon()
        {
            GlobalUtil.Logon.SQL_Servidor = "localhost";
            GlobalUtil.Logon.SQL_Banco_Dados = "BriveVan";
            GlobalUtil.Logon.SQL_Usuario = "sa";
            GlobalUtil.Logon.SQL_Senha = "x";

            // These properties are read after the setters and reflect them. String_Conexao uses
            // SQL_Banco_Dados, String_Conexao_Master uses master, and Pegar_String_Conexao keeps
            // the server but swaps in the given catalog.
            Assert.Contains("Initial Catalog=BriveVan;", GlobalUtil.Logon.String_Conexao);
            Assert.Contains("Initial Catalog=master;", GlobalUtil.Logon.String_Conexao_Master);
            Assert.Contains("Data Source=localhost;", GlobalUtil.Logon.Pegar_String_Conexao("Outra"));
            Assert.Contains("Initial Catalog=Outra;", GlobalUtil.Logon.Pegar_String_Conexao("Outra"));
        }

        [Fact]
        public void Admin_logon_is_the_logon_on_the_admin_database()
        {
            // LoadKeys returns null when the keys load and an exception when they don't.
            Assert.Null(GlobalUtil.LoadKeys(AppDomain.CurrentDomain.BaseDirectory));
            GlobalUtil.Logon.SQL_Servidor = "LOCALHOST";
            GlobalUtil.Logon.SQL_Banco_Dados = "CALTARIX_Admin";
            Assert.True(GlobalUtil.Logon.IS_CALTARIX_Admin());

            // Only the database changes between the two checks, so the answer turns on
            // SQL_Banco_Dados being CALTARIX_Admin.
            GlobalUtil.Logon.SQL_Banco_Dados = "BriveVan";
            Assert.False(GlobalUtil.Logon.IS_CALTARIX_Admin());
        }
    }
}
