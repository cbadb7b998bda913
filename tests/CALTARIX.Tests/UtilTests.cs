/*
 * Tests Util's file and UF helpers and Criptografia. Each test instance works in its own temp
 * folder with a sub folder, created in the constructor and deleted with its contents in Dispose,
 * so tests never share files.
 */
using System;
using System.IO;
using System.Linq;
using CALTARIX.Funcoes;
using Xunit;

namespace CALTARIX.Tests
{
    public class UtilTests : IDisposable
    {
        private readonly string myPasta = Path.Combine(Path.GetTempPath(), "caltarix_util_" + Guid.NewGuid().ToString("N"));

        public UtilTests() { Directory.CreateDirectory(Path.Combine(myPasta, "sub")); }

        public void Dispose() { Directory.Delete(myPasta, true); }

        [Fact]
        public void Arquivo_Base64_round_trip_and_recursive_search()
        {
            string origem = Path.Combine(myPasta, "a.xml");
            // Bytes 0 and 255 are included so the round trip shows the file goes through Base64 as
            // raw bytes.
            File.WriteAllBytes(origem, new byte[] { 0, 1, 2, 255 });
            string destino = Path.Combine(myPasta, "sub", "b.xml");
            Util.Converter_Base64_Para_Arquivo(Util.Converter_Arquivo_Para_Base64(origem), destino);
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(destino));

            File.WriteAllText(Path.Combine(myPasta, "sub", "c.txt"), "x");
            // The search reaches into sub and filters by pattern, so c.txt is left out; names are
            // sorted before comparing.
            var achados = Util.Buscar_Arquivos_Recursivo(myPasta, "*.xml").Select(Path.GetFileName).OrderBy(s => s);
            Assert.Equal(new[] { "a.xml", "b.xml" }, achados);
        }

        [Fact]
        public void UF()
        {
            // Lowercase "sp" is accepted.
            Assert.True(Util.Eh_UF_Valida("sp"));
            Assert.False(Util.Eh_UF_Valida("XX"));
        }

        [Fact]
        public void Criptografia_round_trip_in_both_modes()
        {
            var cifra = new Criptografia("chave");
            string ecb = cifra.Criptografar("senha do banco");
            Assert.Equal("senha do banco", cifra.Descriptografar(ecb));
            // Decrypting with a different key does not throw; Descriptografar gives an empty
            // string.
            Assert.Equal(string.Empty, new Criptografia("outra").Descriptografar(ecb));
            string cbc = cifra.Criptografar("senha do banco", System.Security.Cryptography.CipherMode.CBC);
            Assert.Equal("senha do banco", cifra.Descriptografar(cbc, System.Security.Cryptography.CipherMode.CBC));
        }
    }
}
