/*
 * Writes a small OFX file and loads it twice into one clsExtrato. Asking for the BBT format leaves
 * no entries; asking for generic OFX then maps the STMTTRN into a single clsExtrato_Lancamento.
 */
using System;
using System.IO;
using CALTARIX.Bancario;
using Xunit;

namespace CALTARIX.Bancario.Tests
{
    public class ExtratoTests
    {
        // An OFX statement becomes entries with the transaction id, date, memo and signed amount; a file whose
        // extension does not match the type asked for is not loaded.
        [Fact]
        public void Extrato_OFX_Vira_Lancamentos()
        {
            // A GUID name in the temp folder keeps runs apart and allows a chosen extension, which
            // Path.GetTempFileName would not give.
            string sArquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ofx");
            File.WriteAllText(sArquivo, string.Join("\r\n", "<OFX>", "<BANKID>237</BANKID>", "<ACCTID>4455</ACCTID>",
                "<STMTTRN>", "<TRNTYPE>DEBIT</TRNTYPE>", "<DTPOSTED>20260207</DTPOSTED>", "<TRNAMT>-80.25</TRNAMT>", "<FITID>F9</FITID>", "<MEMO>CONTA LUZ</MEMO>", "</STMTTRN>", "</OFX>"));
            try
            {
                var objExtrato = new clsExtrato();
                objExtrato.Carregar_Arquivo(sArquivo, clsExtrato.eTipo_Arquivo.BB_BBT);
                Assert.Empty(objExtrato.Lancamentos);

                // The same object is reused, so this also shows that the refused load leaves it
                // able to load again.
                objExtrato.Carregar_Arquivo(sArquivo, clsExtrato.eTipo_Arquivo.Generico_OFX);
                Assert.Equal("237", objExtrato.Banco);
                // There is no branch tag, so Agencia_Conta holds the ACCTID unchanged.
                Assert.Equal("4455", objExtrato.Agencia_Conta);
                clsExtrato_Lancamento objLancamento = Assert.Single(objExtrato.Lancamentos);
                Assert.Equal("F9", objLancamento.ID);
                Assert.Equal(new DateTime(2026, 2, 7), objLancamento.Data_Lancamento);
                Assert.Equal(-80.25, objLancamento.Valor, 2);
                Assert.Equal("CONTA LUZ", objLancamento.Historico);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
