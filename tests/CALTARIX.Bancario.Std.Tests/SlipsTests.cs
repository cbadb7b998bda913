/*
 * Loads a one-line semicolon-separated statement through clsExtrato with the BBT type. It then
 * checks the branch, the account and which source object is set.
 */
using System;
using System.IO;
using CALTARIX.Bancario.Std;
using Xunit;

namespace CALTARIX.Bancario.Std.Tests
{
    public class SlipsTests
    {
        // A BB statement (.BBT) gives the branch and the account apart, and its source is the BBT file read.
        [Fact]
        public void Extrato_BBT_Agencia_Conta_E_Origem()
        {
            string sArquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bbt");
            // The account field is zero-filled, and the assertion expects the leading zeros
            // dropped: 0000567890 reads as 567890, while the branch 1234 stays as written.
            File.WriteAllLines(sArquivo, new[] { "1234;0000567890;x;05032026;x;4321;14;998877;109;CHEQUE COMPENSADO;12345;D;" });
            try
            {
                var objExtrato = new clsExtrato();
                objExtrato.Carregar_Arquivo(sArquivo, clsExtrato.eTipo_Arquivo.BB_BBT);
                Assert.Equal("1234", objExtrato.Agencia);
                Assert.Equal("567890", objExtrato.Conta);
                Assert.NotNull(objExtrato.Origem_BBT);
                Assert.Null(objExtrato.Origem_OFX);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
